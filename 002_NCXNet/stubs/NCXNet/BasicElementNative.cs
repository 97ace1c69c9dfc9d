// Stand-in for the native side of the element data sets (copy and release of the records that the
// CBasicElement*DataSet.cs mirrors declare) and for the native tilt angle (CSchwenkwinkel) and
// surface (CCamSurface) records that RotateAngle.cs and Surface copy from.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Tilt angle record: A, B and C as doubles at 8, 16 and 24.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct CSchwenkwinkel
{
}

/// <summary>
/// Surface record: coating ID, coating, colour ID and colour as native strings at 4, 8, 12 and 16.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
public struct CCamSurface
{
}

internal unsafe partial class Module1
{
	internal static void dzp(CBasicElementCircleDataSet* target, CBasicElementCircleDataSet* source)
	{
		CopyRecord(target, source, 64);
	}

	internal static void dzq(CBasicElementCountersinkDataSet* target, CBasicElementCountersinkDataSet* source)
	{
		CopyRecord(target, source, 96);
	}

	internal static void dzr(CBasicElementSlotDataSet* target, CBasicElementSlotDataSet* source)
	{
		CopyRecord(target, source, 96);
	}

	internal static void dzs(CBasicElementArcslotDataSet* target, CBasicElementArcslotDataSet* source)
	{
		CopyRecord(target, source, 160);
	}

	internal static void dzt(CBasicElementRectangleDataSet* target, CBasicElementRectangleDataSet* source)
	{
		CopyRecord(target, source, 128);
	}

	internal static void dzu(CBasicElementKeyholeDataSet* target, CBasicElementKeyholeDataSet* source)
	{
		CopyRecord(target, source, 128);
	}

	internal static void dzv(CBasicElementTapedholeDataSet* target, CBasicElementTapedholeDataSet* source)
	{
		CopyRecord(target, source, 96);
	}

	internal static void dzw(CBasicElementSimpleCutDataSet* target, CBasicElementSimpleCutDataSet* source)
	{
		CopyRecord(target, source, 112);
	}

	internal static void dzx(CBasicElementAngleCutDataSet* target, CBasicElementAngleCutDataSet* source)
	{
		CopyRecord(target, source, 248);
	}

	internal static void gcu(CBasicElementLineDataSet* target, CBasicElementLineDataSet* source)
	{
		CopyRecord(target, source, 184);
	}

	internal static void ggz(CBasicElementNotchDataSet* target, CBasicElementNotchDataSet* source)
	{
		CopyRecord(target, source, 176);
	}

	internal static void ghb(CBasicElementPolylineDataSet* target, CBasicElementPolylineDataSet* source)
	{
		CopyRecord(target, source, 56);
	}

	internal static void fja(CBasicElementDataSet* target, CBasicElementDataSet* source)
	{
		CopyRecord(target, source, 1560);
	}

	internal static void dwl(CBasicElementArcslotDataSet* e)
	{
	}

	internal static void dwm(CBasicElementRectangleDataSet* e)
	{
	}

	internal static void dwn(CBasicElementKeyholeDataSet* e)
	{
	}

	internal static void dvv(CBasicElementLineDataSet* e)
	{
	}

	internal static void dvs(CBasicElementNotchDataSet* e)
	{
	}

	internal static void fcr(CBasicElementDataSet* e)
	{
	}
}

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
	internal static void CBasicElementCircleDataSet_CopyConstruct(CBasicElementCircleDataSet* target, CBasicElementCircleDataSet* source)
	{
		CopyRecord(target, source, 64);
	}

	internal static void CBasicElementCountersinkDataSet_CopyConstruct(CBasicElementCountersinkDataSet* target, CBasicElementCountersinkDataSet* source)
	{
		CopyRecord(target, source, 96);
	}

	internal static void CBasicElementSlotDataSet_CopyConstruct(CBasicElementSlotDataSet* target, CBasicElementSlotDataSet* source)
	{
		CopyRecord(target, source, 96);
	}

	internal static void CBasicElementArcslotDataSet_CopyConstruct(CBasicElementArcslotDataSet* target, CBasicElementArcslotDataSet* source)
	{
		CopyRecord(target, source, 160);
	}

	internal static void CBasicElementRectangleDataSet_CopyConstruct(CBasicElementRectangleDataSet* target, CBasicElementRectangleDataSet* source)
	{
		CopyRecord(target, source, 128);
	}

	internal static void CBasicElementKeyholeDataSet_CopyConstruct(CBasicElementKeyholeDataSet* target, CBasicElementKeyholeDataSet* source)
	{
		CopyRecord(target, source, 128);
	}

	internal static void CBasicElementTapedholeDataSet_CopyConstruct(CBasicElementTapedholeDataSet* target, CBasicElementTapedholeDataSet* source)
	{
		CopyRecord(target, source, 96);
	}

	internal static void CBasicElementSimpleCutDataSet_CopyConstruct(CBasicElementSimpleCutDataSet* target, CBasicElementSimpleCutDataSet* source)
	{
		CopyRecord(target, source, 112);
	}

	internal static void CBasicElementAngleCutDataSet_CopyConstruct(CBasicElementAngleCutDataSet* target, CBasicElementAngleCutDataSet* source)
	{
		CopyRecord(target, source, 248);
	}

	internal static void CBasicElementLineDataSet_CopyConstruct(CBasicElementLineDataSet* target, CBasicElementLineDataSet* source)
	{
		CopyRecord(target, source, 184);
	}

	internal static void CBasicElementNotchDataSet_CopyConstruct(CBasicElementNotchDataSet* target, CBasicElementNotchDataSet* source)
	{
		CopyRecord(target, source, 176);
	}

	internal static void CBasicElementPolylineDataSet_CopyConstruct(CBasicElementPolylineDataSet* target, CBasicElementPolylineDataSet* source)
	{
		CopyRecord(target, source, 56);
	}

	internal static void CBasicElementDataSet_CopyConstruct(CBasicElementDataSet* target, CBasicElementDataSet* source)
	{
		CopyRecord(target, source, 1560);
	}

	internal static void CBasicElementArcslotDataSet_Destruct(CBasicElementArcslotDataSet* e)
	{
	}

	internal static void CBasicElementRectangleDataSet_Destruct(CBasicElementRectangleDataSet* e)
	{
	}

	internal static void CBasicElementKeyholeDataSet_Destruct(CBasicElementKeyholeDataSet* e)
	{
	}

	internal static void CBasicElementLineDataSet_Destruct(CBasicElementLineDataSet* e)
	{
	}

	internal static void CBasicElementNotchDataSet_Destruct(CBasicElementNotchDataSet* e)
	{
	}

	internal static void CBasicElementDataSet_Destruct(CBasicElementDataSet* e)
	{
	}
}

/*
 * Mirrors a 128-byte native object with no declared fields, so it is handled only through
 * pointers. Copying and destruction go to CBasicElementRectangleDataSet_CopyConstruct and
 * CBasicElementRectangleDataSet_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass]
unsafe struct CBasicElementRectangleDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementRectangleDataSet* A_0, CBasicElementRectangleDataSet* A_1)
	{
		CBasicElementRectangleDataSet_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static void _002Edtor(CBasicElementRectangleDataSet* A_0)
	{
		CBasicElementRectangleDataSet_Destruct(A_0);
	}
}

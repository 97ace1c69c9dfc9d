/*
 * Mirrors a 56-byte native object with sequential layout, and its copy helper passes both
 * pointers, in the same order, to CBasicElementPolylineDataSet_CopyConstruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
unsafe struct CBasicElementPolylineDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementPolylineDataSet* A_0, CBasicElementPolylineDataSet* A_1)
	{
		CBasicElementPolylineDataSet_CopyConstruct(A_0, A_1);
	}
}

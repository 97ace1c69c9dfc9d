/*
 * Mirrors a 112-byte native object with sequential layout, and its copy helper passes both
 * pointers, in the same order, to CBasicElementSimpleCutDataSet_CopyConstruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 112)]
[NativeCppClass]
unsafe struct CBasicElementSimpleCutDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementSimpleCutDataSet* A_0, CBasicElementSimpleCutDataSet* A_1)
	{
		CBasicElementSimpleCutDataSet_CopyConstruct(A_0, A_1);
	}
}

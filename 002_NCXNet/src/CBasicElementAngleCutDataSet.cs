/*
 * Mirrors a 248-byte native object with sequential layout, and its copy helper passes both
 * pointers, in the same order, to CBasicElementAngleCutDataSet_CopyConstruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 248)]
[NativeCppClass]
unsafe struct CBasicElementAngleCutDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementAngleCutDataSet* A_0, CBasicElementAngleCutDataSet* A_1)
	{
		CBasicElementAngleCutDataSet_CopyConstruct(A_0, A_1);
	}
}

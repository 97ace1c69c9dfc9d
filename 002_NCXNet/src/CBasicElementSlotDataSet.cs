/*
 * Mirrors a 96-byte native object with sequential layout, and its copy helper passes both
 * pointers, in order, to CBasicElementSlotDataSet_CopyConstruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
unsafe struct CBasicElementSlotDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementSlotDataSet* A_0, CBasicElementSlotDataSet* A_1)
	{
		CBasicElementSlotDataSet_CopyConstruct(A_0, A_1);
	}
}

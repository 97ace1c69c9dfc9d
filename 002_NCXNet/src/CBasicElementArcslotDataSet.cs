/*
 * Mirrors a 160-byte native object with sequential layout. _002Ector passes both pointers, in the
 * same order, to CBasicElementArcslotDataSet_CopyConstruct, and _002Edtor passes its pointer to
 * CBasicElementArcslotDataSet_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 160)]
[NativeCppClass]
unsafe struct CBasicElementArcslotDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementArcslotDataSet* A_0, CBasicElementArcslotDataSet* A_1)
	{
		CBasicElementArcslotDataSet_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static void _002Edtor(CBasicElementArcslotDataSet* A_0)
	{
		CBasicElementArcslotDataSet_Destruct(A_0);
	}
}

/*
 * Mirrors a 128-byte native object with no declared fields. Copying and destruction pass their
 * pointers unchanged to CBasicElementKeyholeDataSet_CopyConstruct and
 * CBasicElementKeyholeDataSet_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass]
unsafe struct CBasicElementKeyholeDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementKeyholeDataSet* A_0, CBasicElementKeyholeDataSet* A_1)
	{
		CBasicElementKeyholeDataSet_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static void _002Edtor(CBasicElementKeyholeDataSet* A_0)
	{
		CBasicElementKeyholeDataSet_Destruct(A_0);
	}
}

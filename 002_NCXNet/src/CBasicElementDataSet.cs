/*
 * Mirrors a 1560-byte native object with sequential layout. Copy construction and destruction pass
 * their pointers unchanged to CBasicElementDataSet_CopyConstruct and
 * CBasicElementDataSet_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 1560)]
[NativeCppClass]
unsafe struct CBasicElementDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementDataSet* A_0, CBasicElementDataSet* A_1)
	{
		CBasicElementDataSet_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static void _002Edtor(CBasicElementDataSet* A_0)
	{
		CBasicElementDataSet_Destruct(A_0);
	}
}

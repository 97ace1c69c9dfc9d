/*
 * Mirrors a 184-byte native object with no declared fields. Copying and destruction pass their
 * pointers unchanged to CBasicElementLineDataSet_CopyConstruct and
 * CBasicElementLineDataSet_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 184)]
[NativeCppClass]
unsafe struct CBasicElementLineDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementLineDataSet* A_0, CBasicElementLineDataSet* A_1)
	{
		CBasicElementLineDataSet_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static void _002Edtor(CBasicElementLineDataSet* A_0)
	{
		CBasicElementLineDataSet_Destruct(A_0);
	}
}

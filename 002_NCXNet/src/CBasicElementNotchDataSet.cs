/*
 * Mirrors a 176-byte native object with no declared fields. Copying and destruction pass their
 * pointers unchanged to CBasicElementNotchDataSet_CopyConstruct and
 * CBasicElementNotchDataSet_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 176)]
[NativeCppClass]
unsafe struct CBasicElementNotchDataSet
{
	[SpecialName]
	public static void _002Ector(CBasicElementNotchDataSet* A_0, CBasicElementNotchDataSet* A_1)
	{
		CBasicElementNotchDataSet_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static void _002Edtor(CBasicElementNotchDataSet* A_0)
	{
		CBasicElementNotchDataSet_Destruct(A_0);
	}
}

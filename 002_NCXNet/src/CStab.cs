/*
 * Mirrors a 504-byte native object with no declared fields. Copying and destruction go to
 * CStab_CopyConstruct and CStab_Destruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 504)]
[NativeCppClass]
unsafe struct CStab
{
	[SpecialName]
	public static void _002Ector(CStab* A_0, CStab* A_1)
	{
		CStab_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static void _002Edtor(CStab* A_0)
	{
		CStab_Destruct(A_0);
	}
}

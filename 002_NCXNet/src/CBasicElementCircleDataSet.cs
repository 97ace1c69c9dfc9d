/*
 * Mirrors a 64-byte native object. Under sequential layout the two declared doubles fill its first
 * 16 bytes, and copying goes through CBasicElementCircleDataSet_CopyConstruct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Module1;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
unsafe struct CBasicElementCircleDataSet
{
	public double m_dN03_Tiefe;
	public double m_dN04_Durchmesser;

	[SpecialName]
	public static void _002Ector(CBasicElementCircleDataSet* A_0, CBasicElementCircleDataSet* A_1)
	{
		CBasicElementCircleDataSet_CopyConstruct(A_0, A_1);
	}
}

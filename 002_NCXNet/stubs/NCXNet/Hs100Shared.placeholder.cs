// Placeholder for the types src/ModulMachineHs100/Module1.cs declares (another part of the work),
// which src/Module1.cs only casts to; removed at merge.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct fc { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct fh { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct fi { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct fo { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CXml_Base { }
namespace std
{
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct kn { }
}

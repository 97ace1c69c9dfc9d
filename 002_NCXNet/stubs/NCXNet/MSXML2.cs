// Stand-in for the MSXML2 type library (COM): the DOM interfaces the native bridge holds pointers
// to. Native COM interfaces, so only their names.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSXML2
{
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct IXMLDOMDocument { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct IXMLDOMNode { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct IXMLDOMElement { }
}

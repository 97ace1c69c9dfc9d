// Stand-in for the native types that src/ModulMachineHs100/Module1.cs names and no file declares:
// the MFC arrays and the program's own records it reaches by offset, the std containers' nodes,
// iterators and allocators, the GC handle holders, the OLE GUID and ATL's CComVariant. Sizes are the
// ones the code states (element strides, offsets); no fields, the code reads them by offset.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Size fixes the struct at 208 bytes with no fields, so sizeof and pointer arithmetic step by 208.
/// Any value inside it can only be reached by adding a byte offset to its address.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 208)]
internal struct CTeilabschnitt
{
}

/// <summary>
/// 72 bytes; like the struct above, it exposes no named member.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct CProfilePresetting
{
}

/// <summary>
/// 40 bytes, again without fields, so an inline array of them steps by 40.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CWandung
{
}

/// <summary>
/// The 20-byte array types share one size and nothing else. C# treats them as unrelated types, so a
/// pointer to one must be cast before it can be used as another.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CamParameterArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct PresettingArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ProfilePresettingArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct GeoCurveElementArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct WandungArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ToolDataArray
{
}

/// <summary>
/// 940 bytes, the largest fixed size here; embedding one in another record adds 940 bytes to that
/// record's layout.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 940)]
internal struct CTwinCoordinateSystem
{
}

/// <summary>
/// Each gcroot holder is a single 4-byte slot with no named field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot_CWindowPositioning
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot_WindowResolution
{
}

/// <summary>
/// 16 bytes, the size of a GUID.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID
{
}

/// <summary>
/// From here on the structs carry neither a StructLayout attribute nor fields. An empty C# struct
/// still has a size of 1 byte, so none of these gives a usable element stride.
/// </summary>
[NativeCppClass]
internal struct PROFIL_KENNDATEN_HS100
{
}

[NativeCppClass]
internal struct CMagazinplatz
{
}

[NativeCppClass]
internal struct CMagazinplatz_Hs100
{
}

/// <summary>
/// The base record and its _V1 and _V2 forms are three separate types; C# structs cannot inherit,
/// so no conversion exists between them.
/// </summary>
[NativeCppClass]
internal struct CXmlProfildaten_Auflagen
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Auflagen_V1
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Auflagen_V2
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Saege
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Saege_V1
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Saege_V2
{
}

[NativeCppClass]
internal struct CXmlProfildaten_ProfilhoehenBreitenmessung
{
}

[NativeCppClass]
internal struct CXmlProfildaten_ProfilhoehenBreitenmessung_V1
{
}

[NativeCppClass]
internal struct CXmlProfildaten_ProfilhoehenBreitenmessung_V2
{
}

[NativeCppClass]
internal struct CXmlProfildaten_SpannerWz
{
}

[NativeCppClass]
internal struct CXmlProfildaten_SpannerWz_V1
{
}

[NativeCppClass]
internal struct CXmlProfildaten_SpannerWz_V2
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Spanner
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Spanner_V1
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Spanner_V2
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Transport
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Transport_V1
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Transport_V2
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Kopfdaten
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Kopfdaten_V1
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Kopfdaten_V2
{
}

[NativeCppClass]
internal struct CXmlProfildaten_Drucker_Drehanschlag_Position
{
}

/// <summary>
/// CToolDataArray is a different type from the 20-byte ToolDataArray above, and it has no stated
/// size.
/// </summary>
[NativeCppClass]
internal struct CToolDataArray
{
}

[NativeCppClass]
internal struct CXmlToolTable
{
}

[NativeCppClass]
internal struct CSecureFunctionsWrapper
{
}

[NativeCppClass]
internal struct CCamXmlData
{
}

[NativeCppClass]
internal struct CWandungArray
{
}

[NativeCppClass]
internal struct CXmlShiftCut
{
}

/// <summary>
/// CXml_Base is declared like every other record here, and nothing links the other CXml types to
/// it.
/// </summary>
[NativeCppClass]
internal struct CXml_Base
{
}

[NativeCppClass]
internal struct CProfilDatenListe
{
}

[NativeCppClass]
internal struct CGlobalMachineManager
{
}

[NativeCppClass]
internal struct CXmlParameter
{
}

[NativeCppClass]
internal struct CXml_McNew_ProfileListElement
{
}

[NativeCppClass]
internal struct CXmlMcNew
{
}

namespace ATL
{
	/// <summary>
	/// 16 bytes, matching the size of a VARIANT in a 32-bit build.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct CComVariant
	{
	}
}

namespace std
{
	[NativeCppClass]
	internal struct kn
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jv
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ju
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kc
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct kq
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kt
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kw
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ky
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct lf
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct lh
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct lk
	{
	}

	[NativeCppClass]
	internal struct kk
	{
	}

	[NativeCppClass]
	internal struct ko
	{
	}

	[NativeCppClass]
	internal struct kp
	{
	}

	[NativeCppClass]
	internal struct kr
	{
	}

	[NativeCppClass]
	internal struct ks
	{
	}

	[NativeCppClass]
	internal struct ku
	{
	}

	[NativeCppClass]
	internal struct li
	{
	}

	[NativeCppClass]
	internal struct lj
	{
	}
}

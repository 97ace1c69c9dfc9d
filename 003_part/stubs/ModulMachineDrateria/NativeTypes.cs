// Stand-in for the native types that the Drateria module names and no file declares: MFC (CObject,
// CObArray, CArchive, windows and controls, message structs), the std containers the module
// instantiates, and the program's own native records and arrays. One declaration per type; sizes where
// the code states them (allocations, element strides, embedded offsets), fields only where the code
// uses them by name. The native string (ATL.CStringT), CVektor, CStab, CToolPlace, CFlaeche, CCamVector,
// CGeoLineElement, _bstr_t and _variant_t come from NCXNet.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// MFC

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CObject
{
}

/// <summary>
/// Empty and sizeless, so only addresses of it carry meaning.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CRuntimeClass
{
}

/// <summary>
/// Declares no fields and no size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct AFX_MSGMAP
{
}

/// <summary>
/// CObArray: the element pointers at 4, the count at 8, the capacity at 12, the grow-by at 16.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CObArray
{
}

/// <summary>
/// The mode word at 24 (bit 0: loading). The stand-in keeps its memory buffer in the slots at 28
/// (start), 32 (current) and 36 (end).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CArchive
{
}

/// <summary>
/// Declared with no members, so nothing in it can be read by name.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CDataExchange
{
}

/// <summary>
/// 8 bytes, the size of a Win32 POINT with its two 32-bit coordinates.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPoint
{
}

/// <summary>
/// The window and control structs from here on carry neither fields nor a size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CWnd
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CDialog
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CScrollBar
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CImageList
{
}

/// <summary>
/// _IMAGELIST is declared apart from CImageList, so C# treats the two as unrelated types.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct _IMAGELIST
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CComboBoxEx
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CFont
{
}

/// <summary>
/// tagMSG, tagNMHDR and tagCREATESTRUCTA are named after Win32 records but declare none of their
/// fields. Their C# size is therefore 1 byte, not the Win32 size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct tagMSG
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct tagNMHDR
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct tagCREATESTRUCTA
{
}

/// <summary>
/// __POSITION declares nothing, so a value of it can only be held or passed on, never read.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct __POSITION
{
}

// The module's screens and controls

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CAdsOcx
{
}

/// <summary>
/// This dialog type is separate from CAdsOcx, and no link between the two is declared.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CAdsOcxDialog_Drateria
{
}

/// <summary>
/// The list, combo box, edit and dialog types are empty and sizeless, like the window types above.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CAufspannPosListCtrl
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CAufspannCComboBox
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CAufspannEdit
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CAufspannpositionDialog
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CSplash
{
}

// The program's records

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CGlobalMachineManager
{
}

/// <summary>
/// 16 bytes, fixed with no fields.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CMagazinePlaceIdent
{
}

/// <summary>
/// 104 bytes, so an inline array of them would step by 104.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct CMagazinePlaceMainData
{
}

/// <summary>
/// Two native strings (0, 4), an int (8), a flag (12), two native strings (16, 20), an int (24).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct COldMacroData
{
}

/// <summary>
/// A native string at 4 and a VARIANT at 8.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CStoerkonturVariable
{
}

/// <summary>
/// CProfilDaten has no size, while the Drateria profile record below fixes 888 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CProfilDaten
{
}

/// <summary>
/// 888 bytes, the largest record in this file.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 888)]
internal struct CProfileDataDrateria
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CProfileDataPbs
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CProfileDataPbz
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CProfileDataAF500
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct PROFIL_KENNDATEN_MACHINING_CENTER
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct PROFIL_KENNDATEN_AS100
{
}

/// <summary>
/// Three native strings (4, 8, 12) and three doubles (16, 24, 32).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CCamArticle
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CCamSurfaces
{
}

/// <summary>
/// 352 bytes with no named field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 352)]
internal struct CContourClamp_Drateria
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CShiftCut
{
}

/// <summary>
/// The clamp settings (4), the machining settings (24) and the vectors (44), three arrays.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CPresetting
{
}

/// <summary>
/// 16 bytes, so element i of an inline array of them starts 16 * i bytes in.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CClampPresetting
{
}

/// <summary>
/// 96 bytes, so element 3 of an inline array starts 288 bytes in.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct CMachiningSetting
{
}

/// <summary>
/// Three CCamVector (0, 104, 208).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 312)]
internal struct CGeoArcElement
{
}

/// <summary>
/// The kind at 8 (1 arc, 2 line), the arc at 16, the line at 328.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 536)]
internal struct CGeoCurveElement
{
}

/// <summary>
/// CGeoCurve has no size, unlike the 536-byte curve element above it.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CGeoCurve
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CCurve
{
}

/// <summary>
/// No size is stated, so sizeof reports the 1 byte of an empty struct.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CCoordinateSystem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CTwinCoordinateSystem
{
}

/// <summary>
/// CBarElement and CXmlBarElement are separate empty types with no declared link between them.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CBarElement
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CXmlBarElement
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CXml_McNew_Macro
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CXml_McNew_ProfileListElement
{
}

/// <summary>
/// CNewBasicElement declares no fields here, so nothing in it is readable by name.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CNewBasicElement
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CNewBasicElement_pArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct V25Funktionen
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CVericutWrapper
{
}

/// <summary>
/// SWEEPSTRUCT is nested, so its full name is CVericut.SWEEPSTRUCT; the outer struct holds no field
/// of that type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CVericut
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential)]
	internal struct SWEEPSTRUCT
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct VericutXmlWrapper
{
	/// <summary>
	/// Likewise, MACHINEDATASET is named VericutXmlWrapper.MACHINEDATASET and is not a field of the
	/// outer struct.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential)]
	internal struct MACHINEDATASET
	{
	}
}

// The program's arrays (MFC CArray layout, 20 bytes: the elements at 4, the count at 8)

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CVektorArray
{
}

/// <summary>
/// Every array type here has the same 20-byte size, so embedding one in a record takes 20 bytes,
/// and two in a row sit 20 bytes apart.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CVectorArrayWithType
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CStoerkonturVariableArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CStabPtrArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CKollQaderArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CToolPlaceArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CTringleArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CMagazinePlaceMainDataArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CClampPositionArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CClampPresetting_Array
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CMachining_Array
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CPresetting_Array
{
}

/// <summary>
/// CProfilDaten_pArray uses the same 20-byte header size as the other arrays.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CProfilDaten_pArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CWandungArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CCamParameterArray
{
}

// Template instantiations (CArray, CList, CTypedPtrArray): the bases of the program's arrays and
// lists; the short names left are this assembly's own

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct av { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ay { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct az { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ba { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct bb { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct bh { }
/// <summary>
/// These named template bases have the same 20 bytes as the arrays built on them, so an array and
/// its base occupy the same space.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct VektorArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct StoerkonturVariableArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct IntArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct MagazinePlaceMainDataArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct DoubleArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct WandungArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ClampPresettingArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct MachiningSettingArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct KollQaderArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ToolPlaceArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct TringleArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct CamParameterArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct PresettingArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct dr { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct du { }

/// <summary>
/// A list: the head node at 4, the block pointer at 20.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct cu
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential)]
	internal struct CNode
	{
	}
}

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct my { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct nc { }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct ne
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential)]
	internal struct CNode
	{
	}
}

/// <summary>
/// LineList and IntList each nest their own CNode, so LineList.CNode and IntList.CNode are distinct
/// types.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct LineList
{
	/// <summary>
	/// Empty and sizeless, like the other nested nodes.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential)]
	internal struct CNode
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct IntList
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential)]
	internal struct CNode
	{
	}
}

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct dy { }
/// <summary>
/// LineArray, FaceArray and BarArray are 20 bytes, like the other arrays.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct LineArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct FaceArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct BarArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct nm { }
/// <summary>
/// MacroArray, BasicArrayList, LineListArray and BasicElementArray keep the same 20-byte size.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct MacroArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct BasicArrayList { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct LineListArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct BasicElementArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ns { }
/// <summary>
/// IntListArray holds 20 bytes, while IntList above has no size, so one cannot stand in for the
/// other.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct IntListArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct nv { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct nw { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct nx { }

namespace b
{
	/// <summary>
	/// The module's own type, whose module handle resolves method tokens.
	/// </summary>
	internal static class ThisModule
	{
	}
}

namespace std
{
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ao { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bq { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct bs { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct bv { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct bw { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bx { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct bz { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct ca { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ce { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ci { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ic { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ie { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ig { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ih { }
}

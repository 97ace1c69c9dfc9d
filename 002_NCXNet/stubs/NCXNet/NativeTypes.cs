// Stand-in for the native types that src/Module1.cs and src/Module1.Serialization.cs (and, for the
// shared ones, src/ModulMachineHs100/Module1.cs) name and no file declares: MFC (CObject, CObArray,
// CArchive, ...), the MFC array and STL container instantiations, and the program's own native
// records. Only the fields the code uses by name, at the offsets the code (or the same record in 003)
// reads; a pointer field is a 4-byte slot (the records are 32-bit) read and written through its name.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Empty and sequential, so the struct has no members to read and only its address carries meaning.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CObject { }

/// <summary>
/// MFC pointer array: data at 4, size at 8, capacity at 12, grow-by at 16.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CObArray
{
	/// <summary>
	/// The data pointer is held as a 4-byte int so that it fills exactly the slot at offset 4 of a
	/// 32-bit record. m_pData turns it back into a pointer on each read, and because there is no
	/// setter the pointer cannot be replaced through this struct.
	/// </summary>
	[FieldOffset(4)]
	private int pData;

	/// <summary>
	/// The element count at offset 8. An index is in range only while it is below m_nSize, and a
	/// count of 0 means no element exists.
	/// </summary>
	[FieldOffset(8)]
	public int m_nSize;

	/// <summary>
	/// Returns a pointer to the array of element pointers. m_pData[i] is the pointer to element i,
	/// stored at pData + 4 * i when pointers are 4 bytes.
	/// </summary>
	public CObject** m_pData => (CObject**)pData;
}

/// <summary>
/// Only the count at offset 8 is named; the data pointer at 4 and the rest of the 20 bytes have no
/// field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal struct CUIntArray
{
	[FieldOffset(8)]
	public int m_nSize;
}

/// <summary>
/// MFC archive; the mode word sits at 24 (bit 0 set: loading). The stand-in keeps the number of
/// its in-memory file at 0.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct CArchive { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CRuntimeClass { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CWnd { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CSingleLock { }

/// <summary>
/// 16 bytes, the size of the VARIANT that COleVariant wraps.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct COleVariant { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CAdsOcx { }

// MFC typed pointer arrays (CObArray underneath).
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct cd { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct cj { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ck { }

/// <summary>
/// Same header shape as CObArray, but m_pData is typed, so element i comes out as a
/// CCoordinateSystem pointer without a cast.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CoordinateSystemPtrArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	/// <summary>
	/// Each record pointed to is 456 bytes, per the CCoordinateSystem declaration below. The array
	/// itself steps by pointer size, not by 456.
	/// </summary>
	public CCoordinateSystem** m_pData => (CCoordinateSystem**)pData;
}

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct cm { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct cn { }

// COM smart pointers: the interface pointer at 0.
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IXMLDOMNodePtr { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IXMLDOMDocumentPtr { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IXMLDOMElementPtr { }

// MFC CArray instantiations: data at 4, size at 8, capacity at 12, grow-by at 16.
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct VektorArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	/// <summary>
	/// Unlike the pointer arrays, these elements sit inline: m_pData[i] lies at pData + i *
	/// sizeof(CVektor), so the stride follows CVektor's declared size.
	/// </summary>
	public CVektor* m_pData => (CVektor*)pData;
}

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct eo { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct eq { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct er { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ev { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ey { }

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct ProdTableItemArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	/// <summary>
	/// CProdTableItem records sit inline. With sequential layout each holds the string slot and
	/// then the production number, so the stride is their combined size.
	/// </summary>
	public CProdTableItem* m_pData => (CProdTableItem*)pData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct ClampPresettingArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	/// <summary>
	/// CClampPresetting is 16 bytes, so element i starts at pData + 16 * i. For i = 3 that is pData
	/// + 48, and that element's m_dClampPosition is at pData + 56.
	/// </summary>
	public CClampPresetting* m_pData => (CClampPresetting*)pData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct MachiningSettingArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	/// <summary>
	/// CMachiningSetting is 96 bytes, so element 2 starts at pData + 192.
	/// </summary>
	public CMachiningSetting* m_pData => (CMachiningSetting*)pData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct ParameterEintragArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	public CParameterEintrag* m_pData => (CParameterEintrag*)pData;
}

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct fk { }

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct GraphikElementArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	public CGraphikElement* m_pData => (CGraphikElement*)pData;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal struct TeilabschnittArray
{
	/// <summary>
	/// This array exposes its count but no element pointer, so its elements cannot be reached
	/// through the struct.
	/// </summary>
	[FieldOffset(8)]
	public int m_nSize;
}

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct fs { }

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct BarLinkArray
{
	[FieldOffset(4)]
	private int pData;

	[FieldOffset(8)]
	public int m_nSize;

	/// <summary>
	/// CBarLink is 64 bytes, so element 5 lies at pData + 320.
	/// </summary>
	public CBarLink* m_pData => (CBarLink*)pData;
}

// MFC CList instantiations (count at 12, block chain at 20).
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct mg { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct mn { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct md { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct mp { }

/// <summary>
/// Skip list with its own node stack.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct eu
{
	/// <summary>
	/// Node layout: the left link at offset 0 and the next link at offset 4, both stored as 4-byte
	/// ints.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential)]
	internal struct CNode
	{
		private int left;

		private int next;

		/// <summary>
		/// _Left can be read and written, while forward can only be read. The casts through int
		/// keep each link to 4 bytes.
		/// </summary>
		public CNode* _Left { get => (CNode*)left; set => left = (int)value; }

		public CNode* forward => (CNode*)next;
	}

	/// <summary>
	/// The head node is embedded at offset 0 rather than pointed to, so the list's own address is
	/// also the head's address.
	/// </summary>
	public CNode _Head;

	/// <summary>
	/// The element count is unsigned, unlike the two stack fields that follow it, which are signed
	/// ints.
	/// </summary>
	public uint m_size;

	public int m_uStackTop;

	public int m_uStackSize;

	private int stack;

	/// <summary>
	/// The stack pointer round-trips through the int field stack: set stores the address and get
	/// returns it unchanged.
	/// </summary>
	public void* m_pStack { get => (void*)stack; set => stack = (int)value; }
}

// The program's own native records.
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct CBarLink { }

/// <summary>
/// 456 bytes with no fields; this is the stride of the records that CoordinateSystemPtrArray points
/// at.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 456)] internal struct CCoordinateSystem { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 96)] internal struct CMachiningSetting { }

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct CClampPresetting
{
	/// <summary>
	/// Only the double at offset 8 is named; bytes 0 to 7 of the 16 have no field.
	/// </summary>
	[FieldOffset(8)]
	public double m_dClampPosition;
}

/// <summary>
/// These three 20-byte array types match the array header size, which lets CPresetting place them
/// back to back.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct CClampPresetting_Array { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct CMachining_Array { }

[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct CVektorArray { }

/// <summary>
/// Presetting: the clamp, machining and profile arrays at 4, 24 and 44.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal struct CPresetting
{
	/// <summary>
	/// The offsets follow from the 20-byte headers: 4 + 20 = 24, 24 + 20 = 44, and 44 + 20 = 64,
	/// the declared Size. Nothing trails the profile array, and bytes 0 to 3 hold no field.
	/// </summary>
	[FieldOffset(4)]
	public CClampPresetting_Array m_ClampPresetting_Array;

	[FieldOffset(24)]
	public CMachining_Array m_Machining_Array;

	[FieldOffset(44)]
	public CVektorArray m_Profile;
}

/// <summary>
/// No Size is given, so the struct ends after its last field: the double at 32 ends at 40. The
/// string slots step by 4, so each native string takes 4 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit)]
internal struct CCamArticle
{
	[FieldOffset(4)]
	public ATL.CStringT m_strGeoFileName;

	[FieldOffset(8)]
	public ATL.CStringT m_strAddParamFileName;

	[FieldOffset(12)]
	public ATL.CStringT m_strForExport;

	/// <summary>
	/// The three doubles sit 8-aligned at 16, 24 and 32.
	/// </summary>
	[FieldOffset(16)]
	public double m_dLengthForProeductionNumber;

	[FieldOffset(24)]
	public double m_dDurchmesserOuter;

	[FieldOffset(32)]
	public double m_dDurchmesserInner;
}

/// <summary>
/// Sequential order decides every offset, so moving a field or changing its type shifts every field
/// after it.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct COldMacroData
{
	public ATL.CStringT strSubPath;

	public ATL.CStringT NCFileName;

	public int lCentertyp;

	public bool bShowCenterIDRange;

	public ATL.CStringT strPRGPath;

	public ATL.CStringT strConfigFilePath;

	public int nInnerOuterShift;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CXml_Exception
{
	public ATL.CStringT m_strFilename;

	public ATL.CStringT m_strModulNameAndError;

	public int m_nLine;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CProdTableItem
{
	public ATL.CStringT strCamFileName;

	public int lProduction_number;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CArtikleData
{
	public ATL.CStringT m_PlacedOnTrayDateTime;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CTaskCoordination_Hs100
{
	public int m_nSelectedToolProductionNr;

	/// <summary>
	/// The int comes before the bool, and nothing else is named in this record.
	/// </summary>
	public bool m_bAnular;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct CAdsOcxDialog_Hs100
{
	public int m_hAdsNotification;

	public bool m_bAdsNotificationActive;
}

/// <summary>
/// Surface list: head node at 0, count at 4.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct CCamSurfaces
{
	/// <summary>
	/// Only the count at offset 4 is named. The head node at 0 has no field, and Size 8 ends the
	/// struct right after the count.
	/// </summary>
	[FieldOffset(4)]
	public int m_nAnzahlFlaeche;
}

/// <summary>
/// Arc: the CCamVector base at 0, start and centre after it.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit)]
internal struct CGeoArcElement
{
	/// <summary>
	/// The start follows a 104-byte base and the centre follows the start by another 104, so each
	/// CCamVector slot here is 104 bytes wide.
	/// </summary>
	[FieldOffset(104)]
	public CCamVector m_StartPosition;

	[FieldOffset(208)]
	public CCamVector m_CenterPosition;
}

/// <summary>
/// Curve element of 536 bytes: the type (1 arc, 2 line), then the arc and the line.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 536)]
internal struct CGeoCurveElement
{
	/// <summary>
	/// The type sits at offset 0 and bytes 4 to 7 hold no field, so the arc starts 8-aligned at
	/// offset 8.
	/// </summary>
	[FieldOffset(0)]
	public int m_nGeoElementType;

	/// <summary>
	/// Inside the element, the arc's start lies at 8 + 104 = 112 and its centre at 8 + 208 = 216.
	/// </summary>
	[FieldOffset(8)]
	public CGeoArcElement m_ArcElement;

	/// <summary>
	/// The line starts at 328, and with Size 536 it has 208 bytes, room for its base and its start
	/// position at 104 bytes each.
	/// </summary>
	[FieldOffset(328)]
	public CGeoLineElement m_LineElement;
}

/// <summary>
/// Line: the CCamVector base at 0, the start position at 104.
/// </summary>
internal partial struct CGeoLineElement
{
	/// <summary>
	/// The base comes first and is private, so m_StartPosition follows it by the size of one
	/// CCamVector.
	/// </summary>
	private CCamVector @base;

	public CCamVector m_StartPosition;
}

/// <summary>
/// Tool record: the production type and values are assumed at 512, 520 and 528, in the part
/// (512 to 547) that ToolData does not read; no file states where they sit.
/// </summary>
public unsafe partial struct CToolData
{
	/// <summary>
	/// The 512-byte buffer only pushes the named fields to offset 512; nothing reads it by name.
	/// </summary>
	private fixed byte unread[512];

	public int m_nToolProductionTyp;

	/// <summary>
	/// After the int at 512, sequential layout aligns the double to 8: 512 + 4 = 516, padded to
	/// 520. The next double then falls at 528.
	/// </summary>
	public double m_dToolProductionLeistung;

	public double m_dToolProductionLeafting;
}

/// <summary>
/// Identifier: two plain ints, then the notation at 8.
/// </summary>
internal unsafe partial struct CCoordinateSystemIdentifer
{
	/// <summary>
	/// Two ints take 8 bytes, so the notation string starts at offset 8.
	/// </summary>
	private fixed int values[2];

	public ATL.CStringT m_strNotation;
}

// Records the code only points at.
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ARRAY_SPANNBOCKLISTE { }
/// <summary>
/// These records have neither fields nor Size, so each has the 1-byte size of an empty struct, and
/// a pointer to one carries no usable stride.
/// </summary>
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CBarLink_Array { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CCamParameterArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CClampPositionArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CCurve { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CGeoCurve { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CGraphikElement { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CKollQaderArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CMagazinePlaceMainDataArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CNewBasicElement_pArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CParameterEintrag { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CPresetting_Array { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CProfilDaten { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CProfileDataAF500 { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CProfileDataDrateria { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CProfileDataPbs { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CProfileDataPbz { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CProfilePresetting_Array { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CShiftCut { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CStabPtrArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CToolPlaceArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CToolStockManager_Hs100 { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CTringleArray { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CVectorArrayWithType { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CXmlBarElement { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CXmlBarOffset { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CXmlOutput_Hs100 { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CXmlVector { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CXml_Hs100_ProfilBearb { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct CXml_McNew_Macro { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct PROFIL_KENNDATEN_AS100 { }
[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct PROFIL_KENNDATEN_MACHINING_CENTER { }

/// <summary>
/// The STL instantiations: containers (head node at 0, size at 4), their allocators, iterators
/// (the node at 0) and nodes (left at 0, right at 8, colour and nil bytes at 12 and 13).
/// </summary>
namespace std
{
	/// <summary>
	/// The container's head slot at 0 has no field; only the unsigned size at offset 4 is named,
	/// and Size 8 covers both.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal struct cq
	{
		[FieldOffset(4)]
		public uint _Mysize;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal struct cz
	{
		[FieldOffset(4)]
		public uint _Mysize;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal struct da
	{
		[FieldOffset(4)]
		public uint _Mysize;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal struct jz
	{
		[FieldOffset(4)]
		public uint _Mysize;
	}

	/// <summary>
	/// The pointer sits at offset 0 and can only be read; the round-trip through int keeps it to 4
	/// bytes.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct dc
	{
		[FieldOffset(0)]
		private int ptr;

		public void* _Myptr => (void*)ptr;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct dd
	{
		[FieldOffset(0)]
		private int ptr;

		public void* _Myptr => (void*)ptr;
	}

	/// <summary>
	/// Here the pointer and the size share one 8-byte struct: the pointer at 0 and the size at 4.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct de
	{
		[FieldOffset(0)]
		private int ptr;

		[FieldOffset(4)]
		public uint _Mysize;

		public void* _Myptr => (void*)ptr;
	}

	/// <summary>
	/// Size is 8, but only the 4-byte pointer at 0 is named; bytes 4 to 7 have no field.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct kg
	{
		[FieldOffset(0)]
		private int ptr;

		public void* _Myptr => (void*)ptr;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct kh
	{
		[FieldOffset(0)]
		private int ptr;

		public void* _Myptr => (void*)ptr;
	}

	/// <summary>
	/// Map node of 28 bytes; its value (at 16) holds the contour text.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 28)]
	internal unsafe struct dp
	{
		/// <summary>
		/// The node's value is 12 bytes and its mapped part begins 4 bytes in, so inside the node
		/// the mapped part lies at 16 + 4 = 20.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 12)]
		internal struct Value
		{
			[FieldOffset(4)]
			public Mapped second;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct Mapped
		{
			/// <summary>
			/// The mapped part holds a single 4-byte dv, which ends at 24 inside the 28-byte node.
			/// </summary>
			public dv sheredArrysOfAlreadyPassedContours;
		}

		/// <summary>
		/// The right link sits at offset 8; _Right casts it back to a node pointer and offers no
		/// setter.
		/// </summary>
		[FieldOffset(8)]
		private int right;

		[FieldOffset(16)]
		public Value _Myval;

		public dp* _Right => (dp*)right;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct km
	{
		/// <summary>
		/// The same right-link slot at offset 8 as above, here in a 24-byte node.
		/// </summary>
		[FieldOffset(8)]
		private int right;

		public km* _Right => (km*)right;
	}

	[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct dt { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct eb { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct dv { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct bz { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ca { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct cc { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct cr { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct db { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct di { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dj { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dk { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dl { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dm { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dn { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dq { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dr { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ds { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct du { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dw { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dy { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct dz { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ec { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ed { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ee { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct el { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ka { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct kd { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct ke { }
	[NativeCppClass] [StructLayout(LayoutKind.Sequential)] internal struct kl { }
}

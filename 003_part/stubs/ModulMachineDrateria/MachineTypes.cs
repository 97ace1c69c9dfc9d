// Stand-in for the program's native classes that the Drateria module builds on and no file here
// declares: the machine, magazine and clamping places, PLC data, NC program and elements, the MFC
// CArray instantiations and std containers, and the functions of them that the module calls. Sizes
// are those the code states (allocations, element strides); the functions are plain stand-ins
// except where the contract is known (array size and copies, records copied as bytes).
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
internal struct ARRAY_SPANNBOCKLISTE
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BEREICH
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CAufspannplatz
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CAxisData
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CBarLink
{
}

[NativeCppClass]
internal struct CBarLink_Array
{
}

[NativeCppClass]
internal struct CBasisEintrag
{
}

[NativeCppClass]
internal struct CBearbeitungseinheit
{
}

[NativeCppClass]
internal struct CBearbeitungseinheit_Drateria
{
}

[NativeCppClass]
internal struct CBgDaten
{
}

[NativeCppClass]
internal struct CCheckTableValueArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 216)]
internal struct CClampData
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 352)]
internal struct CContourClamp
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct CDatenAnschlag
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 224)]
internal struct CDatenSpanneinheit
{
}

[NativeCppClass]
internal struct CElementAnfahrweg
{
}

[NativeCppClass]
internal struct CElementAnfahrweg_Drateria
{
}

[NativeCppClass]
internal struct CElementAnschlag
{
}

[NativeCppClass]
internal struct CElementAnschlag_Drateria
{
}

[NativeCppClass]
internal struct CElementBase
{
}

[NativeCppClass]
internal struct CElementBasisEintrag
{
}

[NativeCppClass]
internal struct CElementBasisEintrag_Drateria
{
}

[NativeCppClass]
internal struct CElementFreePosition
{
}

[NativeCppClass]
internal struct CElementFreePosition_Drateria
{
}

[NativeCppClass]
internal struct CElementKopfschwenken
{
}

[NativeCppClass]
internal struct CElementKopfschwenken_Drateria
{
}

[NativeCppClass]
internal struct CElementLeereintrag_Drateria
{
}

[NativeCppClass]
internal struct CElementSpanneinheit
{
}

[NativeCppClass]
internal struct CElementSpanneinheit_Drateria
{
}

[NativeCppClass]
internal struct CElementSpindeldrehzahl
{
}

[NativeCppClass]
internal struct CElementSpindeldrehzahl_Drateria
{
}

[NativeCppClass]
internal struct CElementSyncPunkt
{
}

[NativeCppClass]
internal struct CElementSyncPunkt_Drateria
{
}

[NativeCppClass]
internal struct CElementWerkzeugwechsel
{
}

[NativeCppClass]
internal struct CElementWerkzeugwechsel_Drateria
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CErrorEntry
{
}

[NativeCppClass]
internal struct CErrorEntryArray
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct CExportPbz
{
}

[NativeCppClass]
internal struct CGlobalMachineAccess_Drateria
{
}

[NativeCppClass]
internal struct CImportKonfiguration
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1024)]
internal struct CImportKonfiguration_Drateria
{
}

[NativeCppClass]
internal struct CLanguageData
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct CLinie
{
}

[NativeCppClass]
internal struct CMachine
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 224)]
internal struct CMachine_Drateria
{
}

[NativeCppClass]
internal struct CMachineData
{
}

[NativeCppClass]
internal struct CMagazinplatz
{
}

[NativeCppClass]
internal struct CMagazinplatz_Drateria
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CMagazinplatzPointer
{
}

[NativeCppClass]
internal struct CMakroEintrag
{
}

[NativeCppClass]
internal struct CNcProgram
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 352)]
internal struct CNcProgram_Drateria
{
}

[NativeCppClass]
internal struct CNcSyncPunkte
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CNewMenuItem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 224)]
internal struct CPageCalcWorkTime_Drateria
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 3896)]
internal struct CPLC_Daten_Drateria
{
}

[NativeCppClass]
internal struct CProfilDatenListe
{
}

[NativeCppClass]
internal struct CProfilePresetting_Array
{
}

[NativeCppClass]
internal struct CProfilVergleichDlg
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 3168)]
internal struct CProfilVergleichDlg_Drateria
{
}

[NativeCppClass]
internal struct CSavePLC_Daten
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 184)]
internal struct CSpannbockDaten
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct CTaskCoordination_Drateria
{
}

[NativeCppClass]
internal struct CTaskCoordination_SingleWorkArea
{
}

[NativeCppClass]
internal struct CToolDataDlg
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1280)]
internal struct CToolDataDlg_Drateria
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 216)]
internal struct CVirtualNcChannel
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CWandung
{
}

[NativeCppClass]
internal struct CWorkflow
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct CWorkflow_Drateria
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CWorkGroup
{
}

[NativeCppClass]
internal struct CWorkGroupArray
{
}

[NativeCppClass]
internal struct CXml_Base
{
}

[NativeCppClass]
internal struct CXml_Exception
{
}

[NativeCppClass]
internal struct CXmlBarOffset
{
}

[NativeCppClass]
internal struct CXmlVector
{
}

[NativeCppClass]
internal struct bc
{
}

/// <summary>
/// CArray of CContourClamp: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct ContourClampArray
{
}

/// <summary>
/// CArray of CClampData: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct ClampDataArray
{
}

/// <summary>
/// CArray of CAxisData: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct AxisDataArray
{
}

/// <summary>
/// CArray of CMagazinePlaceIdent: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct MagazinePlaceIdentArray
{
}

/// <summary>
/// CArray of CErrorEntry: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct ErrorEntryArray
{
}

/// <summary>
/// CArray of CLinie: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct LinieArray
{
}

[NativeCppClass]
internal struct ProfilePresettingArray
{
}

[NativeCppClass]
internal struct CheckTableValueArray
{
}

/// <summary>
/// CArray of CNewMenuItem: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct NewMenuItemArray
{
}

/// <summary>
/// CArray of CAufspannplatz: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct AufspannplatzArray
{
}

/// <summary>
/// CArray of CSpannbockDaten: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct SpannbockDatenArray
{
}

/// <summary>
/// CArray of CBarLink: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct BarLinkArray
{
}

[NativeCppClass]
internal struct jj
{
}

/// <summary>
/// CArray of CDatenAnschlag: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct DatenAnschlagArray
{
}

/// <summary>
/// CArray of CDatenSpanneinheit: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct DatenSpanneinheitArray
{
}

/// <summary>
/// CArray of CSpannbock: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct SpannbockArray
{
}

/// <summary>
/// CArray of CVirtualNcChannel: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct VirtualNcChannelArray
{
}

/// <summary>
/// CArray of BEREICH: data at 4, size at 8.
/// </summary>
[NativeCppClass]
internal struct BereichArray
{
}

namespace std
{
	[NativeCppClass]
	internal struct _Container_base0
	{
	}

	[NativeCppClass]
	internal struct _Scalar_ptr_iterator_tag
	{
	}

	[NativeCppClass]
	internal struct br
	{
	}

	[NativeCppClass]
	internal struct bt
	{
	}

	[NativeCppClass]
	internal struct cc
	{
	}

	[NativeCppClass]
	internal struct ch
	{
	}

	[NativeCppClass]
	internal struct il
	{
	}

	[NativeCppClass]
	internal struct im
	{
	}

	[NativeCppClass]
	internal struct io
	{
	}

	[NativeCppClass]
	internal struct ip
	{
	}

	[NativeCppClass]
	internal struct ir
	{
	}

	[NativeCppClass]
	internal struct iu
	{
	}

	[NativeCppClass]
	internal struct iv
	{
	}

	[NativeCppClass]
	internal struct iw
	{
	}

	[NativeCppClass]
	internal struct ix
	{
	}

	[NativeCppClass]
	internal struct iy
	{
	}

	[NativeCppClass]
	internal struct iz
	{
	}

	[NativeCppClass]
	internal struct ja
	{
	}

	[NativeCppClass]
	internal struct jb
	{
	}

	[NativeCppClass]
	internal struct kj
	{
	}

	[NativeCppClass]
	internal struct kl
	{
	}

	[NativeCppClass]
	internal struct kn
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
	internal struct kq
	{
	}

	[NativeCppClass]
	internal struct kr
	{
	}

	[NativeCppClass]
	internal struct kt
	{
	}

	[NativeCppClass]
	internal struct ku
	{
	}

	[NativeCppClass]
	internal struct kx
	{
	}

	[NativeCppClass]
	internal struct ly
	{
	}
}

internal enum EMachineWorkArea
{
}

internal enum eTaskOrder
{
}

internal unsafe partial class Module1
{
	/// <summary>
	/// The global machine manager of the program (native global).
	/// </summary>
	internal static CGlobalMachineManager* pGlobalMachineManager;

	/// <summary>
	/// The PLC data record the machine manager hands out (CGlobalMachineManager_GetSavePlcDaten); set
	/// by the host.
	/// </summary>
	internal static CSavePLC_Daten* savePlcDaten;

	/// <summary>
	/// The machine the machine manager hands out (CGlobalMachineManager_GetMachine; -1 asks for the
	/// current one); set by the host.
	/// </summary>
	internal static CMachine* currentMachine;

	private static void CopyBytes(void* target, void* source, int size)
	{
		if (target != source)
		{
			Buffer.MemoryCopy(source, target, size, size);
		}
	}

	internal static void* memmove(void* _Dst, void* _Src, uint _Size)
	{
		Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
		return _Dst;
	}

	/// <summary>
	/// Compares two doubles within the tolerance.
	/// </summary>
	internal static bool VergleicheDouble(double dWert1, double dWert2, double dToleranz)
	{
		return Math.Abs(dWert1 - dWert2) <= dToleranz;
	}

	// CArray instantiations: SetSize, destructor.
	internal static void LinieArray_SetSize(LinieArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 72);

	internal static void BarLinkArray_SetSize(BarLinkArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 64);

	internal static void NewMenuItemArray_SetSize(NewMenuItemArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 28);

	internal static void SpannbockDatenArray_SetSize(SpannbockDatenArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 184);

	internal static void AufspannplatzArray_SetSize(AufspannplatzArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 64);

	internal static void ContourClampArray_SetSize(ContourClampArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 352);

	internal static void MagazinePlaceIdentArray_SetSize(MagazinePlaceIdentArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 16);

	internal static void DatenSpanneinheitArray_SetSize(DatenSpanneinheitArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 224);

	internal static void DatenAnschlagArray_SetSize(DatenAnschlagArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 96);

	internal static void BereichArray_SetSize(BereichArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 16);

	internal static void ErrorEntryArray_SetSize(ErrorEntryArray* e, int nNewSize, int nGrowBy) => SetSize(e, nNewSize, nGrowBy, 64);

	internal static void ProfilePresettingArray_Destruct(ProfilePresettingArray* e) => FreeArray(e, 0);

	internal static void CheckTableValueArray_Destruct(CheckTableValueArray* e) => FreeArray(e, 0);

	internal static void BarLinkArray_Destruct(BarLinkArray* e) => FreeArray(e, 0);

	internal static void SpannbockArray_Destruct(SpannbockArray* e) => FreeArray(e, 0);

	internal static void ErrorEntryArray_Destruct(ErrorEntryArray* e) => FreeArray(e, 0);

	// Element copies: the records as bytes.
	internal static void CContourClamp_Assign(CContourClamp* e, CContourClamp* source) => CopyBytes(e, source, 352);

	internal static void CLinie_Assign(CLinie* e, CLinie* source) => CopyBytes(e, source, 72);

	internal static void CNewMenuItem_Assign(CNewMenuItem* e, CNewMenuItem* source) => CopyBytes(e, source, 28);

	internal static void CSpannbock_Assign(CSpannbock* e, CSpannbock* source) => CSpannbock._002Ector(e, source);

	internal static void CMagazinePlaceIdent_Assign(CMagazinePlaceIdent* e, CMagazinePlaceIdent* source) => CopyBytes(e, source, 16);

	internal static void CDatenSpanneinheit_Assign(CDatenSpanneinheit* e, CDatenSpanneinheit* source) => CopyBytes(e, source, 224);

	internal static void CDatenAnschlag_Assign(CDatenAnschlag* e, CDatenAnschlag* source) => CopyBytes(e, source, 96);

	internal static void CMagazinplatzPointer_Assign(CMagazinplatzPointer* e, CMagazinplatzPointer* source) => CopyBytes(e, source, 4);

	/// <summary>
	/// std::vector of CVektorArray pointers: makes room for count more (first 0, last 4, end 8).
	/// </summary>
	internal static void VektorArrayList_Reserve(std.ip* e, uint _Count)
	{
		int* v = (int*)e;
		int size = (v[1] - v[0]) >> 2;
		int capacity = (v[2] - v[0]) >> 2;
		if (capacity - size >= _Count)
		{
			return;
		}
		int grown = Math.Max(capacity + capacity / 2, size + (int)_Count);
		int data = (int)@new((uint)grown * 4);
		if (v[0] != 0)
		{
			CopyBytes((void*)data, (void*)v[0], size * 4);
			delete((void*)v[0]);
		}
		v[0] = data;
		v[1] = data + size * 4;
		v[2] = data + grown * 4;
	}

	/// <summary>
	/// Head node of a std tree: its links point at itself, black, marked as the sentinel (13).
	/// </summary>
	internal static int AllocateTreeHeadNode(std.ix* e)
	{
		byte* node = (byte*)@new(28);
		*(int*)node = (int)node;
		*(int*)(node + 4) = (int)node;
		*(int*)(node + 8) = (int)node;
		node[12] = 1;
		node[13] = 1;
		return (int)node;
	}

	internal static void htj(std._Container_base0* e)
	{
	}

	// Constructors.
	internal static CMachine_Drateria* CMachine_Drateria_Construct(CMachine_Drateria* e) => e;

	internal static CExportPbz* CExportPbz_Construct(CExportPbz* e) => e;

	internal static CProfileDataDrateria* CProfileDataDrateria_Construct(CProfileDataDrateria* e) => e;

	internal static CProfilVergleichDlg_Drateria* CProfilVergleichDlg_Drateria_Construct(CProfilVergleichDlg_Drateria* e) => e;

	internal static CNcProgram_Drateria* CNcProgram_Drateria_Construct(CNcProgram_Drateria* e) => e;

	internal static CWorkflow_Drateria* CWorkflow_Drateria_Construct(CWorkflow_Drateria* e) => e;

	internal static CToolDataDlg_Drateria* CToolDataDlg_Drateria_Construct(CToolDataDlg_Drateria* e, int pParent) => e;

	internal static CImportKonfiguration_Drateria* CImportKonfiguration_Drateria_Construct(CImportKonfiguration_Drateria* e) => e;

	internal static CPLC_Daten_Drateria* CPLC_Daten_Drateria_Construct(CPLC_Daten_Drateria* e) => e;

	internal static CTaskCoordination_Drateria* CTaskCoordination_Drateria_Construct(CTaskCoordination_Drateria* e) => e;

	internal static CPageCalcWorkTime_Drateria* CPageCalcWorkTime_Drateria_Construct(CPageCalcWorkTime_Drateria* e) => e;

	internal static void CMagazinplatz_CopyConstruct(CMagazinplatz* e, CMagazinplatz* Magazinplatz)
	{
	}

	internal static void CMagazinePlaceMainData_CopyConstruct(CMagazinePlaceMainData* e, CMagazinePlaceMainData* MagazinePlaceMainData)
	{
	}

	// Destructors.
	internal static void COldMacroData_Destruct(COldMacroData* e)
	{
	}

	internal static void CXml_Base_Destruct(CXml_Base* e)
	{
	}

	internal static void CVektor_Destruct(CVektor* e)
	{
	}

	internal static void CLanguageData_Destruct(CLanguageData* e)
	{
	}

	internal static void CMagazinplatz_Destruct(CMagazinplatz* e)
	{
	}

	internal static void CBearbeitungseinheit_Destruct(CBearbeitungseinheit* e)
	{
	}

	internal static void CElementAnschlag_Destruct(CElementAnschlag* e)
	{
	}

	internal static void CElementBasisEintrag_Destruct(CElementBasisEintrag* e)
	{
	}

	internal static void CElementKopfschwenken_Destruct(CElementKopfschwenken* e)
	{
	}

	internal static void CElementWerkzeugwechsel_Destruct(CElementWerkzeugwechsel* e)
	{
	}

	internal static void CElementSpanneinheit_Destruct(CElementSpanneinheit* e)
	{
	}

	internal static void CElementAnfahrweg_Destruct(CElementAnfahrweg* e)
	{
	}

	internal static void CElementBase_Destruct(CElementBase* e)
	{
	}

	// Runtime classes of the module's classes and their bases.
	internal static CRuntimeClass* fva() => null;

	internal static CRuntimeClass* ftn() => null;

	internal static CRuntimeClass* gda() => null;

	internal static CRuntimeClass* gak() => null;

	internal static CRuntimeClass* hwm() => null;

	internal static CRuntimeClass* hyi() => null;

	internal static CRuntimeClass* hys() => null;

	internal static CRuntimeClass* iak() => null;

	internal static CRuntimeClass* iah() => null;

	internal static CRuntimeClass* ibc() => null;

	internal static CRuntimeClass* iey() => null;

	internal static CRuntimeClass* igx() => null;

	internal static CRuntimeClass* iif() => null;

	// Machine, magazine place and PLC data.
	internal static void fqo(CMachine_Drateria* e, int nIndex)
	{
	}

	internal static void iag(CVektor* e)
	{
	}

	/// <summary>
	/// operator&lt; of the magazine place ident: its four ints compared in order.
	/// </summary>
	internal static bool CMagazinePlaceIdent_Less(CMagazinePlaceIdent* e, CMagazinePlaceIdent* MagazinePlaceIdent)
	{
		int* left = (int*)e;
		int* right = (int*)MagazinePlaceIdent;
		for (int i = 0; i < 4; i++)
		{
			if (left[i] != right[i])
			{
				return left[i] < right[i];
			}
		}
		return false;
	}

	internal static bool CMagazinplatz_CheckPosition(CMagazinplatz* e, CVektor* Vektor, CBgDaten* BgDaten, CMachine* pMachine) => true;

	internal static bool ibd(CMagazinplatz* e, CVektor* VektorNullPosition, CBgDaten* pBgDaten, ATL.CStringT* rstrError) => true;

	internal static bool ibe(CMagazinplatz* e, CVektor* VektorNullPosition, CBgDaten* pBgDaten, CMachine* pMachine, CMachineData* pMachineData, CStoerkonturVariableArray* pVariablenArray, double dValue1, double dValue2) => true;

	internal static CSavePLC_Daten* CGlobalMachineManager_GetSavePlcDaten(CGlobalMachineManager* e, int nMachineType) => savePlcDaten;

	/// <summary>
	/// GetClampMask of the PLC data: the module's PLC data is a CPLC_Daten_Drateria.
	/// </summary>
	internal static int CSavePLC_Daten_GetClampMask(CSavePLC_Daten* e, int nClampMaskIndex)
	{
		return CPLC_Daten_Drateria_GetClampMask((CPLC_Daten_Drateria*)e, nClampMaskIndex);
	}

	internal static bool hzs(CGlobalMachineManager* e) => false;

	internal static CMachine* CGlobalMachineManager_GetMachine(CGlobalMachineManager* e, int nIndex) => currentMachine;

	internal static int CGlobalMachineManager_GetWindowHandle(CGlobalMachineManager* e) => 0;

	internal static void ihw(int pPlcData, int nValue, int nMode, EMachineWorkArea eWorkArea)
	{
		standInCalls.Add("ihw " + pPlcData + " " + nValue + " " + nMode + " " + (int)eWorkArea);
	}

	/// <summary>
	/// The tool place's number: +4 of the place, which sits at +4 of the tool record (ToolData reads
	/// ToolPlaceNr at +8).
	/// </summary>
	internal static int CToolPlace_GetPlaceNumber(CToolPlace* e) => *(int*)((byte*)e + 4);

	// NC program and task coordination.
	/// <summary>
	/// A step of a work group: the channel it runs reaches its sync point (the byte at +24 of the
	/// channel's 216-byte entry in the program's channel array at +76). fyl runs channel 1 and fye
	/// channel 3, as RunToSyncPoint pairs them.
	/// </summary>
	private static bool ReachSyncPoint(CNcProgram_Drateria* e, int nChannel)
	{
		*(byte*)(*(int*)((byte*)e + 76) + nChannel * 216 + 24) = 1;
		return true;
	}

	internal static bool fyl(CNcProgram_Drateria* e, CWorkGroup* pWorkGroup) => ReachSyncPoint(e, 1);

	internal static bool fye(CNcProgram_Drateria* e, CWorkGroup* pWorkGroup) => ReachSyncPoint(e, 3);

	internal static void ieb(CNcSyncPunkte* e, int nKanal, bool bNeu)
	{
	}

	internal static bool CTaskCoordination_SingleWorkArea_StartTask(CTaskCoordination_SingleWorkArea* e, CNcProgram* pNcProgram, eTaskOrder TaskOrder) => true;
}

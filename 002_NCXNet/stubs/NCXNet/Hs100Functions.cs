// Stand-in for the native functions and module state that src/ModulMachineHs100/Module1.cs calls as
// members of its own ModulMachineHs100.Module1: forwards to the global Module1 where that has the
// function; for real the MFC array growth (CArray::SetSize, CObArray::SetAtGrow), the std
// containers' head node and bad_alloc, the C runtime's isspace/isdigit/memcpy_s, BSTR byte strings
// and their narrow copy, and the C++/CLI start-up state; the program's own record destructors and
// resets as plain stand-ins (nothing to release), its record copies as byte copies.
using System;
using System.Text;

namespace ModulMachineHs100
{
	internal unsafe partial class Module1
	{
		internal static double dek;

		internal static int dfy;

		internal static int dgi;

		internal static bool dgd;

		internal static bool InitializedPerProcess;

		internal static bool dgr;

		internal static bool InitializedNative;

		internal static CrtImplementationDetails.Progress.State dgg;

		internal static CrtImplementationDetails.Progress.State dgl;

		internal static CrtImplementationDetails.Progress.State dgo;

		/// <summary>
		/// No DllMain reason recorded yet.
		/// </summary>
		internal static uint __native_dllmain_reason = uint.MaxValue;

		internal static int __native_startup_state;

		/// <summary>
		/// Whether the module has per-process and native initializers (what HasPerProcess and
		/// HasNative report).
		/// </summary>
		internal static bool hasPerProcess;

		internal static bool hasNative;

		internal static void* @new(uint size)
		{
			return global::Module1.@new(size);
		}

		internal static void delete(void* p)
		{
			global::Module1.delete(p);
		}

		internal static sbyte* CStringT_GetString(ATL.CStringT* e)
		{
			return global::Module1.CStringT_GetString(e);
		}

		internal static bool CStringT_IsEmpty(ATL.CStringT* e)
		{
			return global::Module1.CStringT_IsEmpty(e);
		}

		internal static void CStringT_Destroy(ATL.CStringT* e)
		{
			global::Module1.CStringT_Destroy(e);
		}

		internal static int CStringT_Compare(ATL.CStringT* e, sbyte* text)
		{
			return global::Module1.CStringT_Compare(e, text);
		}

		internal static void VariantInit(tagVARIANT* v)
		{
			global::Module1.VariantInit(v);
		}

		internal static int VariantClear(tagVARIANT* v)
		{
			return global::Module1.VariantClear(v);
		}

		internal static int VariantCopy(tagVARIANT* target, tagVARIANT* source)
		{
			return global::Module1.VariantCopy(target, source);
		}

		internal static void _com_issue_error(int hr)
		{
			global::Module1._com_issue_error(hr);
		}

		internal static void AtlThrowImpl(int hr)
		{
			global::Module1.AtlThrowImpl(hr);
		}

		internal static void DeleteBlock(void* p)
		{
			global::Module1.DeleteBlock(p);
		}

		internal static void CVektor_Destruct(CVektor* e)
		{
			global::Module1.CVektor_Destruct(e);
		}

		internal static CStab* CStab_CopyConstruct(CStab* target, CStab* source)
		{
			return global::Module1.CStab_CopyConstruct(target, source);
		}

		internal static CPresetting* CPresetting_Assign(CPresetting* e, CPresetting* Presetting)
		{
			return global::Module1.CPresetting_Assign(e, Presetting);
		}

		internal static CGeoCurveElement* CGeoCurveElement_Assign(CGeoCurveElement* e, CGeoCurveElement* GeoCurveElement)
		{
			return global::Module1.CGeoCurveElement_Assign(e, GeoCurveElement);
		}

		internal static void AfxThrowInvalidArgException()
		{
			global::Module1.AfxThrowInvalidArgException();
		}

		/// <summary>
		/// std::bad_alloc of the node allocators.
		/// </summary>
		internal static void _Xbad_alloc()
		{
			global::Module1._Xbad_alloc();
		}

		internal static int isspace(int c)
		{
			return c == ' ' || (c >= '\t' && c <= '\r') ? 8 : 0;
		}

		internal static int isdigit(int c)
		{
			return c >= '0' && c <= '9' ? 4 : 0;
		}
		/// <summary>
		/// Copies count bytes; a destination too small is zeroed and ERANGE (34) returned.
		/// </summary>
		internal static int memcpy_s(void* dest, uint destSize, void* src, uint count)
		{
			if (count == 0)
			{
				return 0;
			}
			if (dest == null || src == null)
			{
				return 22;
			}
			if (count > destSize)
			{
				for (uint i = 0; i < destSize; i++)
				{
					((byte*)dest)[i] = 0;
				}
				return 34;
			}
			Buffer.MemoryCopy(src, dest, destSize, count);
			return 0;
		}

		/// <summary>
		/// A BSTR of len bytes (the layout of global Module1.SysAllocString), copied from psz when
		/// given, with a wide NUL after it.
		/// </summary>
		internal static ushort* SysAllocStringByteLen(sbyte* psz, uint len)
		{
			byte* block = (byte*)@new(4 + len + 2);
			if (block == null)
			{
				return null;
			}
			*(uint*)block = len;
			if (psz != null)
			{
				Buffer.MemoryCopy(psz, block + 4, len, len);
			}
			return (ushort*)(block + 4);
		}

		internal static uint SysStringByteLen(ushort* bstr)
		{
			return bstr == null ? 0 : *(uint*)((byte*)bstr - 4);
		}

		/// <summary>
		/// _com_util::ConvertBSTRToString: a new narrow copy (system code page) of the wide text; null stays null.
		/// </summary>
		internal static sbyte* ConvertBSTRToString(ushort* s)
		{
			if (s == null)
			{
				return null;
			}
			byte[] bytes = Encoding.Default.GetBytes(new string((char*)s) + "\0");
			sbyte* copy = (sbyte*)@new((uint)bytes.Length);
			for (int i = 0; i < bytes.Length; i++)
			{
				copy[i] = (sbyte)bytes[i];
			}
			return copy;
		}

		/// <summary>
		/// Runs the deleting destructor of an object whose construction did not finish.
		/// </summary>
		internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p)
		{
			dtor(p);
		}
		internal static int AllocateHeadNode(std.kr* e)
		{
			return global::Module1.TreeHead(48);
		}

		internal static int AllocateHeadNode(std.kn* e)
		{
			return global::Module1.AllocateHeadNode(e);
		}

		internal static int AllocateHeadNode(std.lj* e)
		{
			return global::Module1.TreeHead(24);
		}
		internal static void VektorArray_SetSize(VektorArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.VektorArray_SetSize(e, nNewSize, nGrowBy);
		}

		internal static void CamParameterArray_SetSize(CamParameterArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.SetArraySize(e, nNewSize, nGrowBy, 32);
		}

		internal static void MachiningSettingArray_SetSize(MachiningSettingArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.MachiningSettingArray_SetSize(e, nNewSize, nGrowBy);
		}

		internal static void PresettingArray_SetSize(PresettingArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.SetArraySize(e, nNewSize, nGrowBy, 64);
		}

		internal static void ProfilePresettingArray_SetSize(ProfilePresettingArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.SetArraySize(e, nNewSize, nGrowBy, 72);
		}

		internal static void GeoCurveElementArray_SetSize(GeoCurveElementArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.SetArraySize(e, nNewSize, nGrowBy, 536);
		}

		internal static void WandungArray_SetSize(WandungArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.SetArraySize(e, nNewSize, nGrowBy, 40);
		}

		internal static void TeilabschnittArray_SetSize(TeilabschnittArray* e, int nNewSize, int nGrowBy)
		{
			global::Module1.SetArraySize(e, nNewSize, nGrowBy, 208);
		}

		/// <summary>
		/// CObArray::SetAtGrow: 4-byte object pointers.
		/// </summary>
		internal static void CObArray_SetAtGrow(CObArray* e, int nIndex, CObject* newElement)
		{
			if (nIndex < 0)
			{
				AfxThrowInvalidArgException();
			}
			if (nIndex >= *(int*)((byte*)e + 8))
			{
				global::Module1.SetArraySize(e, nIndex + 1, -1, 4);
			}
			((int*)*(int*)((byte*)e + 4))[nIndex] = (int)newElement;
		}

		/// <summary>
		/// Tool record array destructor: each record releases its texts, then the buffer goes.
		/// </summary>
		internal static void ToolDataArray_Destruct(ToolDataArray* e)
		{
			for (int i = 0; i < *(int*)((byte*)e + 8); i++)
			{
				global::Module1.CToolData_Destruct((CToolData*)(*(int*)((byte*)e + 4) + i * 608));
			}
			global::Module1.FreeArray(e);
		}

		internal static void WandungArray_Destruct(WandungArray* e)
		{
			global::Module1.FreeArray(e);
		}
		internal static void CVektor_Assign(CVektor* target, CVektor* source)
		{
			global::Module1.CVektor_Assign(target, source);
		}

		internal static void CCamParameter_Assign(CCamParameter* target, CCamParameter* source)
		{
			global::Module1.CopyRecord(target, source, 32);
		}

		internal static void CMachiningSetting_Assign(CMachiningSetting* target, CMachiningSetting* source)
		{
			global::Module1.CMachiningSetting_Assign(target, source);
		}

		internal static void CTeilabschnitt_Assign(CTeilabschnitt* target, CTeilabschnitt* source)
		{
			global::Module1.CopyRecord(target, source, 208);
		}

		internal static void CCoordinateSystem_Assign(CCoordinateSystem* target, CCoordinateSystem* source)
		{
			global::Module1.CopyRecord(target, source, 456);
		}

		/// <summary>
		/// Recomputes the system's transform from its state: nothing to compute in the stand-in.
		/// </summary>
		internal static void CCoordinateSystem_Update(CCoordinateSystem* e)
		{
		}

		internal static void CCoordinateSystem_SetDefault(CCoordinateSystem* e)
		{
		}

		internal static void CMagazinplatz_Destruct(CMagazinplatz* e)
		{
		}

		internal static void CXmlProfildaten_Auflagen_Destruct(CXmlProfildaten_Auflagen* e)
		{
		}

		internal static void CXmlProfildaten_Saege_Destruct(CXmlProfildaten_Saege* e)
		{
		}

		internal static void CXmlProfildaten_ProfilhoehenBreitenmessung_Destruct(CXmlProfildaten_ProfilhoehenBreitenmessung* e)
		{
		}

		internal static void CXmlProfildaten_SpannerWz_Destruct(CXmlProfildaten_SpannerWz* e)
		{
		}

		internal static void CXmlProfildaten_Spanner_Destruct(CXmlProfildaten_Spanner* e)
		{
		}

		internal static void CXmlProfildaten_Transport_Destruct(CXmlProfildaten_Transport* e)
		{
		}

		internal static void CXmlProfildaten_Kopfdaten_Destruct(CXmlProfildaten_Kopfdaten* e)
		{
		}

		internal static void CXml_Base_Destruct(CXml_Base* e)
		{
			global::Module1.CXml_Base_Destruct(e);
		}

		internal static void COldMacroData_Destruct(COldMacroData* e)
		{
		}

		internal static bool HasPerProcess()
		{
			return hasPerProcess;
		}

		internal static bool HasNative()
		{
			return hasNative;
		}
	}
}

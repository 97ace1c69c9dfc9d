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

		internal static bool dgq;

		internal static bool dgr;

		internal static bool dgs;

		internal static b.Progress.State dgg;

		internal static b.Progress.State dgl;

		internal static b.Progress.State dgo;

		/// <summary>
		/// No DllMain reason recorded yet.
		/// </summary>
		internal static uint __native_dllmain_reason = uint.MaxValue;

		internal static int __native_startup_state;

		/// <summary>
		/// Whether the module has per-process (fqr) and native (fqs) initializers.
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

		internal static sbyte* gbq(ATL.aj* e)
		{
			return global::Module1.gbq(e);
		}

		internal static bool gbs(ATL.aj* e)
		{
			return global::Module1.gbs(e);
		}

		internal static void gbu(ATL.aj* e)
		{
			global::Module1.gbu(e);
		}

		internal static int gbw(ATL.aj* e, sbyte* text)
		{
			return global::Module1.gbw(e, text);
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

		internal static void dpd(int hr)
		{
			global::Module1.dpd(hr);
		}

		internal static void dph(void* p)
		{
			global::Module1.dph(p);
		}

		internal static void gga(CVektor* e)
		{
			global::Module1.gga(e);
		}

		internal static CStab* gmm(CStab* target, CStab* source)
		{
			return global::Module1.gmm(target, source);
		}

		internal static CPresetting* dun(CPresetting* e, CPresetting* Presetting)
		{
			return global::Module1.dun(e, Presetting);
		}

		internal static CGeoCurveElement* dvq(CGeoCurveElement* e, CGeoCurveElement* GeoCurveElement)
		{
			return global::Module1.dvq(e, GeoCurveElement);
		}

		internal static void AfxThrowInvalidArgException()
		{
			throw new ArgumentException("Invalid argument.");
		}

		/// <summary>
		/// std::bad_alloc of the node allocators.
		/// </summary>
		internal static void ghd()
		{
			throw new OutOfMemoryException();
		}

		internal static int isspace(int c)
		{
			return c == ' ' || (c >= '\t' && c <= '\r') ? 8 : 0;
		}

		internal static int isdigit(int c)
		{
			return c >= '0' && c <= '9' ? 4 : 0;
		}

		private static void Zero(byte* p, uint count)
		{
			for (uint i = 0; i < count; i++)
			{
				p[i] = 0;
			}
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
				Zero((byte*)dest, destSize);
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
		/// _com_util::ConvertBSTRToString: a new narrow (Latin-1) copy of the wide text; null stays null.
		/// </summary>
		internal static sbyte* glz(ushort* s)
		{
			if (s == null)
			{
				return null;
			}
			byte[] bytes = Encoding.GetEncoding(28591).GetBytes(new string((char*)s) + "\0");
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

		/// <summary>
		/// Head node of a std list or tree: its links point at itself, it is black and the sentinel.
		/// </summary>
		private static int HeadNode(uint size)
		{
			int* node = (int*)@new(size);
			if (node == null)
			{
				ghd();
			}
			node[0] = node[1] = node[2] = (int)node;
			((byte*)node)[12] = 1;
			((byte*)node)[13] = 1;
			return (int)node;
		}

		internal static int eom(std.kr* e)
		{
			return HeadNode(48);
		}

		internal static int eol(std.kn* e)
		{
			return HeadNode(24);
		}

		internal static int eyu(std.lj* e)
		{
			return HeadNode(24);
		}

		/// <summary>
		/// CArray::SetSize on the MFC array layout (data 4, size 8, capacity 12, grow-by 16). New
		/// elements are zeroed; dropped ones own nothing in the stand-in.
		/// </summary>
		private static void SetSize(void* array, int nNewSize, int nGrowBy, int elementSize)
		{
			int* a = (int*)array;
			if (nNewSize < 0)
			{
				AfxThrowInvalidArgException();
			}
			if (nGrowBy >= 0)
			{
				a[4] = nGrowBy;
			}
			if (nNewSize == 0)
			{
				delete((void*)a[1]);
				a[1] = a[2] = a[3] = 0;
				return;
			}
			if (a[1] != 0 && nNewSize <= a[3])
			{
				if (nNewSize > a[2])
				{
					Zero((byte*)a[1] + a[2] * elementSize, (uint)((nNewSize - a[2]) * elementSize));
				}
				a[2] = nNewSize;
				return;
			}
			int grow = a[4] != 0 ? a[4] : Math.Min(1024, Math.Max(4, a[2] / 8));
			int max = a[1] == 0 ? Math.Max(nNewSize, a[4]) : Math.Max(nNewSize, a[3] + grow);
			byte* data = (byte*)@new((uint)(max * elementSize));
			if (a[1] != 0)
			{
				Buffer.MemoryCopy((void*)a[1], data, a[2] * elementSize, a[2] * elementSize);
				delete((void*)a[1]);
			}
			a[1] = (int)data;
			a[2] = nNewSize;
			a[3] = max;
		}

		internal static void efe(em* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 32);
		}

		internal static void efl(fc* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 32);
		}

		internal static void efo(fg* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 96);
		}

		internal static void efq(fh* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 64);
		}

		internal static void efr(fi* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 72);
		}

		internal static void efs(fo* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 536);
		}

		internal static void fko(fd* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 40);
		}

		internal static void fkt(fq* e, int nNewSize, int nGrowBy)
		{
			SetSize(e, nNewSize, nGrowBy, 208);
		}

		/// <summary>
		/// CObArray::SetAtGrow: 4-byte object pointers.
		/// </summary>
		internal static void ges(CObArray* e, int nIndex, CObject* newElement)
		{
			if (nIndex < 0)
			{
				AfxThrowInvalidArgException();
			}
			if (nIndex >= *(int*)((byte*)e + 8))
			{
				SetSize(e, nIndex + 1, -1, 4);
			}
			((int*)*(int*)((byte*)e + 4))[nIndex] = (int)newElement;
		}

		/// <summary>
		/// Tool record array destructor: each record releases its texts, then the buffer goes.
		/// </summary>
		internal static void eyx(es* e)
		{
			for (int i = 0; i < *(int*)((byte*)e + 8); i++)
			{
				global::Module1.gid((CToolData*)(*(int*)((byte*)e + 4) + i * 608));
			}
			SetSize(e, 0, -1, 608);
		}

		internal static void fjy(fd* e)
		{
			SetSize(e, 0, -1, 40);
		}

		private static void Copy(void* target, void* source, int size)
		{
			if (target != source)
			{
				Buffer.MemoryCopy(source, target, size, size);
			}
		}

		internal static void ggb(CVektor* target, CVektor* source)
		{
			Copy(target, source, 32);
		}

		internal static void ggi(CCamParameter* target, CCamParameter* source)
		{
			Copy(target, source, 32);
		}

		internal static void gcw(CMachiningSetting* target, CMachiningSetting* source)
		{
			Copy(target, source, 96);
		}

		internal static void gnh(CTeilabschnitt* target, CTeilabschnitt* source)
		{
			Copy(target, source, 208);
		}

		internal static void gha(CCoordinateSystem* target, CCoordinateSystem* source)
		{
			Copy(target, source, 456);
		}

		/// <summary>
		/// Recomputes the system's transform from its state: nothing to compute in the stand-in.
		/// </summary>
		internal static void gob(CCoordinateSystem* e)
		{
		}

		internal static void gqi(CCoordinateSystem* e)
		{
		}

		internal static void glc(CMagazinplatz* e)
		{
		}

		internal static void esi(CXmlProfildaten_Auflagen* e)
		{
		}

		internal static void esn(CXmlProfildaten_Saege* e)
		{
		}

		internal static void ess(CXmlProfildaten_ProfilhoehenBreitenmessung* e)
		{
		}

		internal static void esx(CXmlProfildaten_SpannerWz* e)
		{
		}

		internal static void etc(CXmlProfildaten_Spanner* e)
		{
		}

		internal static void eth(CXmlProfildaten_Transport* e)
		{
		}

		internal static void etm(CXmlProfildaten_Kopfdaten* e)
		{
		}

		internal static void dyq(CXml_Base* e)
		{
		}

		internal static void fcu(COldMacroData* e)
		{
		}

		internal static bool fqr()
		{
			return hasPerProcess;
		}

		internal static bool fqs()
		{
			return hasNative;
		}
	}
}

// Stand-in for the native functions src/Module1.cs and src/Module1.Serialization.cs call and no
// file defines: the MFC exceptions (AfxThrow*), CArchive on an in-memory file, CArray SetSize/SetAtGrow and
// destructors, the STL head nodes and allocation failure, BSTR/VARIANT conversions, the MFC
// lists' block chain (CPlex::FreeDataChain), delete[] and the managed atexit, the program's
// rounding (DoubleRound) and record assignments; the rest (dialog items, ADS notifications,
// locks, runtime classes, destructors of records that own nothing here) is a plain stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

internal unsafe partial class Module1
{
	private static readonly List<MemoryStream> archiveFiles = new List<MemoryStream>();

	private static readonly Stack<Action> exitHandlers = new Stack<Action>();

	/// <summary>
	/// Stands in for the module constructor of the C++/CLI runtime, which runs the module's
	/// initializer (dpj) before the module is first used.
	/// </summary>
	static Module1()
	{
		dpj();
	}

	internal static void AfxThrowInvalidArgException()
	{
		throw new ArgumentException("Invalid argument.");
	}

	internal static void AfxThrowMemoryException()
	{
		throw new OutOfMemoryException();
	}

	internal static void AfxThrowOleException(int sc)
	{
		throw new COMException("OLE error.", sc);
	}

	/// <summary>
	/// The archive exception; its cause (3: end of file) is the HResult.
	/// </summary>
	internal static void AfxThrowArchiveException(int cause, sbyte* lpszArchiveName)
	{
		throw new IOException("Archive error.", cause);
	}

	internal static void AfxThrowArchiveException(int cause, int lpszArchiveName)
	{
		AfxThrowArchiveException(cause, (sbyte*)lpszArchiveName);
	}

	/// <summary>
	/// std::_Xbad_alloc: an allocation that cannot be made.
	/// </summary>
	internal static void _Xbad_alloc()
	{
		throw new OutOfMemoryException();
	}

	/// <summary>
	/// Rounds to nDigits decimals, away from zero when the next digit is nRoundFrom or more.
	/// </summary>
	internal static double DoubleRound(double dValue, int nDigits, int nRoundFrom)
	{
		double factor = Math.Pow(10.0, nDigits);
		double scaled = Math.Abs(dValue) * factor;
		double whole = Math.Floor(scaled);
		if (scaled - whole >= nRoundFrom / 10.0 - 1e-9)
		{
			whole += 1.0;
		}
		return Math.Sign(dValue) * whole / factor;
	}

	/// <summary>
	/// Managed atexit: the handlers run in reverse order when the process ends.
	/// </summary>
	internal static int _atexit_m(Action func)
	{
		lock (exitHandlers)
		{
			if (exitHandlers.Count == 0)
			{
				AppDomain.CurrentDomain.ProcessExit += delegate
				{
					while (exitHandlers.Count > 0)
					{
						exitHandlers.Pop()();
					}
				};
			}
			exitHandlers.Push(func);
		}
		return 0;
	}

	internal static void dpk()
	{
	}

	/// <summary>
	/// CPlex::FreeDataChain; the stand-in frees only the first block, at p.
	/// </summary>
	internal static void CPlex_FreeDataChain(void* p)
	{
		delete(p);
	}

	internal static void CPlex_FreeDataChain(int p)
	{
		delete((void*)p);
	}

	/// <summary>
	/// delete[] of the narrow copy of a _bstr_t.
	/// </summary>
	internal static void DeleteArray(uint p)
	{
		delete((void*)p);
	}

	/// <summary>
	/// The in-memory file of the archive: its number (from 1) at 0, 0 until first used. Writes
	/// append, reads go on from where the last read stopped.
	/// </summary>
	private static MemoryStream ArchiveFile(CArchive* ar)
	{
		lock (archiveFiles)
		{
			if (*(int*)ar == 0)
			{
				archiveFiles.Add(new MemoryStream());
				*(int*)ar = archiveFiles.Count;
			}
			return archiveFiles[*(int*)ar - 1];
		}
	}

	internal static void CArchive_Write(CArchive* ar, void* lpBuf, uint nMax)
	{
		byte[] bytes = new byte[nMax];
		Marshal.Copy((IntPtr)lpBuf, bytes, 0, (int)nMax);
		MemoryStream file = ArchiveFile(ar);
		long read = file.Position;
		file.Seek(0, SeekOrigin.End);
		file.Write(bytes, 0, bytes.Length);
		file.Position = read;
	}

	/// <summary>
	/// Reads up to nMax bytes; returns how many there were.
	/// </summary>
	internal static uint CArchive_Read(CArchive* ar, void* lpBuf, uint nMax)
	{
		byte[] bytes = new byte[nMax];
		int count = ArchiveFile(ar).Read(bytes, 0, (int)nMax);
		Marshal.Copy(bytes, 0, (IntPtr)lpBuf, count);
		return (uint)count;
	}

	/// <summary>
	/// WriteCount: a WORD, or 0xFFFF and a DWORD for larger counts.
	/// </summary>
	internal static void CArchive_WriteCount(CArchive* ar, uint dwCount)
	{
		ushort word = dwCount < 0xFFFF ? (ushort)dwCount : (ushort)0xFFFF;
		CArchive_Write(ar, &word, 2);
		if (word == 0xFFFF)
		{
			CArchive_Write(ar, &dwCount, 4);
		}
	}

	internal static uint CArchive_ReadCount(CArchive* ar)
	{
		ushort word = 0;
		if (CArchive_Read(ar, &word, 2) != 2)
		{
			AfxThrowArchiveException(3, null);
		}
		if (word != 0xFFFF)
		{
			return word;
		}
		uint count = 0;
		if (CArchive_Read(ar, &count, 4) != 4)
		{
			AfxThrowArchiveException(3, null);
		}
		return count;
	}

	/// <summary>
	/// CArray::SetSize on the array layout (data 4, size 8, capacity 12, grow-by 16); new elements
	/// are zero, as the stand-in's records are when constructed.
	/// </summary>
	internal static void SetArraySize(void* array, int nNewSize, int nGrowBy, int elementSize)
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
			FreeArray(array);
			return;
		}
		if (nNewSize > a[3])
		{
			int grow = a[4] != 0 ? a[4] : Math.Min(1024, Math.Max(4, a[2] / 8));
			int max = a[1] == 0 ? Math.Max(nNewSize, a[4]) : Math.Max(nNewSize, a[3] + grow);
			byte* data = (byte*)@new((uint)(max * elementSize));
			if (data == null)
			{
				AfxThrowMemoryException();
			}
			if (a[1] != 0)
			{
				Buffer.MemoryCopy((void*)a[1], data, (long)max * elementSize, (long)a[2] * elementSize);
				delete((void*)a[1]);
			}
			a[1] = (int)data;
			a[3] = max;
		}
		else
		{
			for (long i = (long)a[2] * elementSize; i < (long)nNewSize * elementSize; i++)
			{
				((byte*)a[1])[i] = 0;
			}
		}
		a[2] = nNewSize;
	}

	/// <summary>
	/// Array destructor / RemoveAll: frees the data and empties the array.
	/// </summary>
	internal static void FreeArray(void* array)
	{
		int* a = (int*)array;
		delete((void*)a[1]);
		a[1] = 0;
		a[2] = 0;
		a[3] = 0;
	}

	internal static void VektorArray_SetSize(VektorArray* e, int nNewSize, int nGrowBy)
	{
		SetArraySize(e, nNewSize, nGrowBy, sizeof(CVektor));
	}

	internal static void ProdTableItemArray_SetSize(ProdTableItemArray* e, int nNewSize, int nGrowBy)
	{
		SetArraySize(e, nNewSize, nGrowBy, sizeof(CProdTableItem));
	}

	internal static void ClampPresettingArray_SetSize(ClampPresettingArray* e, int nNewSize, int nGrowBy)
	{
		SetArraySize(e, nNewSize, nGrowBy, sizeof(CClampPresetting));
	}

	internal static void MachiningSettingArray_SetSize(MachiningSettingArray* e, int nNewSize, int nGrowBy)
	{
		SetArraySize(e, nNewSize, nGrowBy, sizeof(CMachiningSetting));
	}

	internal static void BarLinkArray_SetSize(BarLinkArray* e, int nNewSize, int nGrowBy)
	{
		SetArraySize(e, nNewSize, nGrowBy, sizeof(CBarLink));
	}

	/// <summary>
	/// CUIntArray::SetAtGrow.
	/// </summary>
	internal static void CUIntArray_SetAtGrow(CUIntArray* e, int nIndex, uint newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= e->m_nSize)
		{
			SetArraySize(e, nIndex + 1, -1, 4);
		}
		((uint*)*((int*)e + 1))[nIndex] = newElement;
	}

	internal static void CObArray_Destruct(CObArray* e) => FreeArray(e);
	internal static void VektorArray_Destruct(VektorArray* e) => FreeArray(e);
	internal static void ecs(eo* e) => FreeArray(e);
	internal static void ecu(eq* e) => FreeArray(e);
	internal static void ecv(er* e) => FreeArray(e);
	internal static void ecz(ev* e) => FreeArray(e);
	internal static void edc(ey* e) => FreeArray(e);
	internal static void CamParameterArray_Destruct(CamParameterArray* e) => FreeArray(e);
	internal static void ClampPresettingArray_Destruct(ClampPresettingArray* e) => FreeArray(e);
	internal static void MachiningSettingArray_Destruct(MachiningSettingArray* e) => FreeArray(e);
	internal static void PresettingArray_Destruct(PresettingArray* e) => FreeArray(e);
	internal static void ProfilePresettingArray_Destruct(ProfilePresettingArray* e) => FreeArray(e);
	internal static void edo(fk* e) => FreeArray(e);
	internal static void GeoCurveElementArray_Destruct(GeoCurveElementArray* e) => FreeArray(e);
	internal static void edu(fs* e) => FreeArray(e);
	internal static void BarLinkArray_Destruct(BarLinkArray* e) => FreeArray(e);

	/// <summary>
	/// Head node of an empty list: next and previous point at itself.
	/// </summary>
	private static int ListHead(uint size)
	{
		int* node = (int*)@new(size);
		if (node == null)
		{
			_Xbad_alloc();
		}
		node[0] = (int)node;
		node[1] = (int)node;
		return (int)node;
	}

	/// <summary>
	/// Head node of an empty tree: left, parent and right point at itself; black and nil.
	/// </summary>
	internal static int TreeHead(uint size)
	{
		int* node = (int*)@new(size);
		if (node == null)
		{
			_Xbad_alloc();
		}
		node[0] = node[1] = node[2] = (int)node;
		((byte*)node)[12] = 1;
		((byte*)node)[13] = 1;
		return (int)node;
	}

	internal static int AllocateHeadNode(std.dl* e) => ListHead((uint)sizeof(std.eb));
	internal static int AllocateHeadNode(std.du* e) => ListHead((uint)sizeof(std.dt));
	internal static int AllocateHeadNode(std.dq* e) => TreeHead((uint)sizeof(std.dp));
	internal static int AllocateHeadNode(std.kn* e) => TreeHead((uint)sizeof(std.km));

	/// <summary>
	/// std::list assignment of the surface list (CCamSurfaces): the target's nodes are released, then
	/// it gets a copy of each of the source's surfaces, in order, in a node of its own (next at 0,
	/// previous at 4, the surface at 8 with its four texts at 12 to 24 as own copies).
	/// </summary>
	internal static void SurfaceList_Assign(std.cz* e, std.cz* right)
	{
		if (e == right)
		{
			return;
		}
		int* head = (int*)*(int*)e;
		for (int* node = (int*)head[0]; node != head; )
		{
			int* next = (int*)node[0];
			for (int offset = 12; offset <= 24; offset += 4)
			{
				CStringT_Destroy((ATL.CStringT*)((byte*)node + offset));
			}
			delete(node);
			node = next;
		}
		head[0] = head[1] = (int)head;
		int* source = (int*)*(int*)right;
		for (int* node = (int*)source[0]; node != source; node = (int*)node[0])
		{
			int* copy = (int*)AllocateNodes(1, (std.eb*)null);
			CopyRecord((byte*)copy, (byte*)node, sizeof(std.eb));
			for (int offset = 12; offset <= 24; offset += 4)
			{
				CStringT_CopyConstruct((ATL.CStringT*)((byte*)copy + offset), (ATL.CStringT*)((byte*)node + offset));
			}
			copy[0] = (int)head;
			copy[1] = head[1];
			*(int*)head[1] = (int)copy;
			head[1] = (int)copy;
		}
		e->_Mysize = right->_Mysize;
	}

	internal static void CVektor_Assign(CVektor* e, CVektor* right)
	{
		CopyRecord(e, right, sizeof(CVektor));
	}

	internal static void CCamVector_Assign(CCamVector* e, CCamVector* right)
	{
		CopyRecord(e, right, sizeof(CCamVector));
	}

	internal static void CMachiningSetting_Assign(CMachiningSetting* e, CMachiningSetting* right)
	{
		CopyRecord(e, right, sizeof(CMachiningSetting));
	}

	/// <summary>
	/// _com_util::ConvertStringToBSTR: the narrow text (system code page) as a new BSTR; null stays null.
	/// </summary>
	internal static ushort* ConvertStringToBSTR(sbyte* pSrc)
	{
		if (pSrc == null)
		{
			return null;
		}
		fixed (char* text = new string(pSrc, 0, Strlen(pSrc), Encoding.Default))
		{
			return SysAllocString((ushort*)text);
		}
	}

	private static int Strlen(sbyte* text)
	{
		int length = 0;
		while (text[length] != 0)
		{
			length++;
		}
		return length;
	}

	/// <summary>
	/// COleVariant = CString: clears the variant, then holds the text as a BSTR.
	/// </summary>
	internal static void COleVariant_Assign(COleVariant* e, ATL.CStringT* strSrc)
	{
		VariantClear((tagVARIANT*)e);
		*(int*)((byte*)e + 8) = (int)ConvertStringToBSTR(CStringT_GetString(strSrc));
		*(ushort*)e = VT_BSTR;
	}

	internal static CWnd* CWnd_GetDlgItem(CWnd* e, int nID)
	{
		return null;
	}

	internal static void CAdsOcx_ReleaseHandle(CAdsOcx* e, int hNotification)
	{
	}

	internal static void CSingleLock_Unlock(CSingleLock* e)
	{
	}

	internal static void CProfilDaten_Destruct(CProfilDaten* e)
	{
	}

	internal static void CXml_Base_Destruct(CXml_Base* e)
	{
	}

	internal static CRuntimeClass* ghx()
	{
		return null;
	}

	internal static CRuntimeClass* gim()
	{
		return null;
	}
}

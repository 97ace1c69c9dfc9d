// Stand-in for the native functions that the Drateria module calls and no file defines: operator
// new/delete (the stand-in heap of NCXNet, below 2 GiB), the MFC exceptions, arrays (CArray::SetSize and
// destructors), CArchive (a memory archive here; the native one writes to a CFile), the Win32 calls
// (windows, messages, code page conversion, pointer encoding), the C runtime (memmove_s, the atexit list
// and its lock object), BSTR and VARIANT, and the plain stand-ins for the MFC windows and the program's
// own native classes. Called as members of this assembly's Module1, which shadows NCXNet's.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal unsafe partial class Module1
{
	// The C runtime's atexit lists and their lock: the lock object's GCHandle, its reference count, the
	// module list (size, begin, end) and the app-domain list.
	internal static void* lockHandle;

	internal static int lockReferences;

	internal static uint __exit_list_size_m;

	internal static int* __onexitbegin_m;

	internal static int* __onexitend_m;

	internal static uint __exit_list_size_app_domain;

	internal static int* __onexitbegin_app_domain;

	internal static int* __onexitend_app_domain;

	// Heap

	internal static void* @new(uint size)
	{
		return NativeHeap.Alloc(size);
	}

	internal static void delete(void* p)
	{
		NativeHeap.Free(p);
	}

	/// <summary>
	/// delete[] of the narrow copy of a _bstr_t.
	/// </summary>
	internal static void DeleteArray(uint p)
	{
		delete((void*)p);
	}

	/// <summary>
	/// std::_Xbad_alloc.
	/// </summary>
	internal static void _Xbad_alloc()
	{
		throw new OutOfMemoryException();
	}

	/// <summary>
	/// Runs the deleting destructor of an object whose construction did not finish.
	/// </summary>
	internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p)
	{
		dtor(p);
	}

	/// <summary>
	/// The deleting destructor handed on as a method group (DeleteBlock).
	/// </summary>
	internal delegate void DeletingDestructor(void* p);

	internal static void ___CxxCallUnwindDelDtor(DeletingDestructor dtor, void* p)
	{
		dtor(p);
	}

	// MFC exceptions, seen by managed callers as managed exceptions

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
		throw new COMException("OLE exception", sc);
	}

	/// <summary>
	/// CArchiveException: cause 2 read-only, 3 end of file, 4 write-only.
	/// </summary>
	internal static void AfxThrowArchiveException(int cause, sbyte* lpszArchiveName)
	{
		if (cause == 3)
		{
			throw new EndOfStreamException("Archive exception: end of file.");
		}
		throw new IOException("Archive exception, cause " + cause + ".");
	}

	internal static void AfxThrowArchiveException(int cause, int lpszArchiveName)
	{
		AfxThrowArchiveException(cause, (sbyte*)lpszArchiveName);
	}

	// Native string (ATL.CStringT of NCXNet: a slot holding a pointer to the text)

	private static sbyte* emptyText;

	/// <summary>
	/// Destructor.
	/// </summary>
	internal static void CStringT_Destroy(ATL.CStringT* e)
	{
		ATL.CStringT.Destroy(e);
	}

	/// <summary>
	/// Assignment: the target gets its own copy of the text.
	/// </summary>
	internal static ATL.CStringT* CStringT_Assign(ATL.CStringT* e, ATL.CStringT* source)
	{
		ATL.CStringT.Assign(e, source);
		return e;
	}

	/// <summary>
	/// The text (operator LPCSTR); an empty slot reads as "".
	/// </summary>
	internal static sbyte* CStringT_GetString(ATL.CStringT* e)
	{
		if (*(int*)e != 0)
		{
			return (sbyte*)*(int*)e;
		}
		if (emptyText == null)
		{
			emptyText = (sbyte*)@new(1);
		}
		return emptyText;
	}

	// BSTR and VARIANT (the layouts of NCXNet's stand-in)

	internal static void SysFreeString(uint bstr)
	{
		if (bstr != 0)
		{
			delete((byte*)bstr - 4);
		}
	}

	internal static int VariantClear(tagVARIANT* v)
	{
		_variant_t.Destroy((_variant_t*)v);
		return 0;
	}

	/// <summary>
	/// Clears the destination, then copies the source; a BSTR gets its own copy.
	/// </summary>
	internal static int VariantCopy(tagVARIANT* target, tagVARIANT* source)
	{
		if (target != source)
		{
			_variant_t.Destroy((_variant_t*)target);
			_variant_t.Assign((_variant_t*)target, (_variant_t*)source);
		}
		return 0;
	}

	internal static void _com_issue_error(int hr)
	{
		throw new COMException("COM error", hr);
	}

	internal static int InterlockedDecrement(int* addend)
	{
		return Interlocked.Decrement(ref *addend);
	}

	// C runtime and Win32

	/// <summary>
	/// memmove_s: EINVAL (22) for a null pointer, ERANGE (34) when the count exceeds the target.
	/// </summary>
	internal static int memmove_s(void* dest, uint numberOfElements, void* src, uint count)
	{
		if (count == 0)
		{
			return 0;
		}
		if (dest == null || src == null)
		{
			return 22;
		}
		if (count > numberOfElements)
		{
			return 34;
		}
		Buffer.MemoryCopy(src, dest, numberOfElements, count);
		return 0;
	}

	/// <summary>
	/// MultiByteToWideChar on the narrow code page (the system's): a length of -1 counts the
	/// terminator; with no target the needed length comes back, with too small a target 0.
	/// </summary>
	internal static int MultiByteToWideChar(uint codePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, ushort* lpWideCharStr, int cchWideChar)
	{
		int length = cbMultiByte;
		if (length == -1)
		{
			length = 0;
			while (lpMultiByteStr[length] != 0)
			{
				length++;
			}
			length++;
		}
		string text = new string(lpMultiByteStr, 0, length, Encoding.Default);
		if (lpWideCharStr == null || cchWideChar == 0)
		{
			return text.Length;
		}
		if (cchWideChar < text.Length)
		{
			return 0;
		}
		for (int i = 0; i < text.Length; i++)
		{
			lpWideCharStr[i] = text[i];
		}
		return text.Length;
	}

	internal static void* EncodePointer(void* ptr)
	{
		return ptr;
	}

	internal static void* DecodePointer(void* ptr)
	{
		return ptr;
	}

	internal static int GetFocus()
	{
		return 0;
	}

	/// <summary>
	/// No window tree is kept: every window is a child of the one main window, handle 1.
	/// </summary>
	internal static int GetParent(int hWnd)
	{
		return hWnd == 0 ? 0 : 1;
	}

	/// <summary>
	/// The keyboard's state per virtual key, as GetKeyState gives it: the high bit while the key is
	/// down, the low bit while it is toggled. No key is down or toggled until one is set here.
	/// </summary>
	internal static readonly System.Collections.Generic.Dictionary<int, short> keyStates = new System.Collections.Generic.Dictionary<int, short>();

	internal static short GetKeyState(int nVirtKey)
	{
		return keyStates.TryGetValue(nVirtKey, out short state) ? state : (short)0;
	}

	internal static int SendMessageA(int hWnd, uint Msg, uint wParam, int lParam)
	{
		standInCalls.Add("SendMessage " + hWnd + " " + Msg + " " + wParam + " " + lParam);
		return 0;
	}

	internal static int SendMessageA(int hWnd, uint Msg, uint wParam, _IMAGELIST* lParam)
	{
		return SendMessageA(hWnd, Msg, wParam, (int)lParam);
	}

	internal static int SendMessageA(int hWnd, uint Msg, void* wParam, int lParam)
	{
		return SendMessageA(hWnd, Msg, (uint)wParam, lParam);
	}

	internal static int TranslateMessage(tagMSG* lpMsg)
	{
		return 0;
	}

	internal static int DispatchMessageA(tagMSG* lpMsg)
	{
		return 0;
	}

	// The atexit list's lock object, held through a GCHandle in lockHandle

	internal static void AllocLockHandle(object value)
	{
		lockHandle = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(value));
	}

	internal static object GetLockObject()
	{
		if (lockHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	internal static void FreeLockHandle()
	{
		if (lockHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
			lockHandle = null;
		}
	}

	/// <summary>
	/// The full function pointers behind the 4-byte slots of the atexit lists.
	/// </summary>
	internal static readonly System.Collections.Generic.Dictionary<int, IntPtr> exitFunctions = new System.Collections.Generic.Dictionary<int, IntPtr>();

	/// <summary>
	/// Registers func on the module's atexit list.
	/// </summary>
	internal static int _atexit_m(delegate*<void> func)
	{
		exitFunctions[(int)func] = (IntPtr)func;
		fixed (uint* size = &__exit_list_size_m)
		fixed (int** begin = &__onexitbegin_m)
		fixed (int** end = &__onexitend_m)
		{
			return _atexit_helper(func, size, end, begin);
		}
	}

	/// <summary>
	/// The atexit destructor that RegisterDynamicAtexitDestructor registers: the static object it ends
	/// has nothing native here.
	/// </summary>
	internal static void DynamicAtexitDestructor()
	{
	}

	// Arrays (MFC CArray: the elements at 4, the count at 8, the capacity at 12, the grow-by at 16)

	/// <summary>
	/// CArray::SetSize: new elements are zeroed (constructed), removed ones destroyed (when the
	/// elements own something).
	/// </summary>
	internal static void SetSize(void* e, int nNewSize, int nGrowBy, int elementSize, delegate*<void*, void> destroy = null)
	{
		int* a = (int*)e;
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
			FreeArray(e, elementSize, destroy);
			return;
		}
		byte* data = (byte*)a[1];
		if (data != null && nNewSize <= a[3])
		{
			for (int i = nNewSize; destroy != null && i < a[2]; i++)
			{
				destroy(data + i * elementSize);
			}
			for (int i = a[2] * elementSize; i < nNewSize * elementSize; i++)
			{
				data[i] = 0;
			}
			a[2] = nNewSize;
			return;
		}
		int growBy = a[4];
		if (growBy == 0)
		{
			growBy = Math.Min(1024, Math.Max(4, a[2] / 8));
		}
		int newMax = Math.Max(nNewSize, a[3] + growBy);
		byte* newData = (byte*)@new((uint)(newMax * elementSize));
		if (newData == null)
		{
			AfxThrowMemoryException();
		}
		if (data != null)
		{
			Buffer.MemoryCopy(data, newData, a[2] * elementSize, a[2] * elementSize);
			delete(data);
		}
		a[1] = (int)newData;
		a[2] = nNewSize;
		a[3] = newMax;
	}

	/// <summary>
	/// CArray destructor and RemoveAll: each element destroyed, the buffer freed.
	/// </summary>
	internal static void FreeArray(void* e, int elementSize, delegate*<void*, void> destroy = null)
	{
		int* a = (int*)e;
		for (int i = 0; destroy != null && i < a[2]; i++)
		{
			destroy((byte*)a[1] + i * elementSize);
		}
		delete((void*)a[1]);
		a[1] = 0;
		a[2] = 0;
		a[3] = 0;
	}

	private static void DestroyStoerkonturVariable(void* p)
	{
		CStringT_Destroy((ATL.CStringT*)((byte*)p + 4));
		VariantClear((tagVARIANT*)((byte*)p + 8));
	}

	private static void DestroyPresetting(void* p)
	{
		ClampPresettingArray_Destruct((ClampPresettingArray*)((byte*)p + 4));
		MachiningSettingArray_Destruct((MachiningSettingArray*)((byte*)p + 24));
		VektorArray_Destruct((VektorArray*)((byte*)p + 44));
	}

	/// <summary>
	/// CObArray destructor: the pointer buffer goes, the objects stay.
	/// </summary>
	internal static void CObArray_Destruct(CObArray* e)
	{
		FreeArray(e, 4);
	}

	internal static void VektorArray_SetSize(VektorArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 32);
	}

	internal static void DoubleArray_SetSize(DoubleArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 8);
	}

	internal static void ClampPresettingArray_SetSize(ClampPresettingArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 16);
	}

	internal static void MachiningSettingArray_SetSize(MachiningSettingArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 96);
	}

	internal static void StoerkonturVariableArray_SetSize(StoerkonturVariableArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 24, &DestroyStoerkonturVariable);
	}

	internal static void LineArray_SetSize(LineArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 208);
	}

	internal static void FaceArray_SetSize(FaceArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 200);
	}

	internal static void BarArray_SetSize(BarArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 4);
	}

	internal static void MacroArray_SetSize(MacroArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 4);
	}

	internal static void BasicArrayList_SetSize(BasicArrayList* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 4);
	}

	internal static void LineListArray_SetSize(LineListArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 4);
	}

	internal static void BasicElementArray_SetSize(BasicElementArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 4);
	}

	internal static void hli(ns* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 32);
	}

	internal static void IntListArray_SetSize(IntListArray* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 4);
	}

	internal static void hln(nv* e, int nNewSize, int nGrowBy)
	{
		SetSize(e, nNewSize, nGrowBy, 4);
	}

	internal static void VektorArray_Destruct(VektorArray* e)
	{
		FreeArray(e, 32);
	}

	internal static void KollQaderArray_Destruct(KollQaderArray* e)
	{
		FreeArray(e, 1);
	}

	internal static void ToolPlaceArray_Destruct(ToolPlaceArray* e)
	{
		FreeArray(e, 32);
	}

	internal static void TringleArray_Destruct(TringleArray* e)
	{
		FreeArray(e, 1);
	}

	internal static void MagazinePlaceMainDataArray_Destruct(MagazinePlaceMainDataArray* e)
	{
		FreeArray(e, 104);
	}

	internal static void DoubleArray_Destruct(DoubleArray* e)
	{
		FreeArray(e, 8);
	}

	internal static void ClampPresettingArray_Destruct(ClampPresettingArray* e)
	{
		FreeArray(e, 16);
	}

	internal static void MachiningSettingArray_Destruct(MachiningSettingArray* e)
	{
		FreeArray(e, 96);
	}

	internal static void PresettingArray_Destruct(PresettingArray* e)
	{
		FreeArray(e, 64, &DestroyPresetting);
	}

	internal static void esf(dr* e)
	{
		FreeArray(e, 1);
	}

	internal static void StoerkonturVariableArray_Destruct(StoerkonturVariableArray* e)
	{
		FreeArray(e, 24, &DestroyStoerkonturVariable);
	}

	internal static void CamParameterArray_Destruct(CamParameterArray* e)
	{
		FreeArray(e, 32);
	}

	internal static void WandungArray_Destruct(WandungArray* e)
	{
		FreeArray(e, 1);
	}

	internal static void ffm(du* e)
	{
		FreeArray(e, 1);
	}

	/// <summary>
	/// CPlex::FreeDataChain: each block's first slot links the next.
	/// </summary>
	internal static void CPlex_FreeDataChain(int pBlocks)
	{
		while (pBlocks != 0)
		{
			int next = *(int*)pBlocks;
			delete((void*)pBlocks);
			pBlocks = next;
		}
	}

	/// <summary>
	/// std::list head node (40 bytes): its links point at itself.
	/// </summary>
	internal static std.ca* AllocateListHeadNode(std.bx* e)
	{
		int* node = (int*)AllocateListNodes(1, null);
		node[0] = (int)node;
		node[1] = (int)node;
		return (std.ca*)node;
	}

	// Record copies

	internal static CVektor* CVektor_Assign(CVektor* e, CVektor* source)
	{
		if (e != source)
		{
			Buffer.MemoryCopy(source, e, 32, 32);
		}
		return e;
	}

	internal static void CCamVector_Assign(CCamVector* e, CCamVector* source)
	{
		CCamVector.Assign(e, source);
	}

	internal static void CMachiningSetting_Assign(CMachiningSetting* e, CMachiningSetting* source)
	{
		if (e != source)
		{
			Buffer.MemoryCopy(source, e, 96, 96);
		}
	}

	// CArchive in memory: the mode at 24 (bit 0 loading), the buffer's start at 28, the current
	// position at 32, its end at 36.

	/// <summary>
	/// A storing archive on an empty memory buffer (the stand-in for CArchive(CFile*, store)).
	/// </summary>
	internal static CArchive* NewMemoryArchive()
	{
		return (CArchive*)@new(40);
	}

	/// <summary>
	/// Turns a storing archive into a loading one that reads back what was stored.
	/// </summary>
	internal static void LoadFromStart(CArchive* ar)
	{
		int* a = (int*)ar;
		a[6] |= 1;
		a[9] = a[8];
		a[8] = a[7];
	}

	/// <summary>
	/// CArchive::Write; the buffer grows as needed.
	/// </summary>
	internal static void CArchive_Write(CArchive* ar, void* lpBuf, uint nMax)
	{
		int* a = (int*)ar;
		if ((a[6] & 1) != 0)
		{
			AfxThrowArchiveException(2, null);
		}
		if (a[8] + (int)nMax > a[9])
		{
			int used = a[8] - a[7];
			int capacity = Math.Max(64, (used + (int)nMax) * 2);
			byte* buffer = (byte*)@new((uint)capacity);
			if (a[7] != 0)
			{
				Buffer.MemoryCopy((void*)a[7], buffer, used, used);
				delete((void*)a[7]);
			}
			a[7] = (int)buffer;
			a[8] = (int)buffer + used;
			a[9] = (int)buffer + capacity;
		}
		Buffer.MemoryCopy(lpBuf, (void*)a[8], nMax, nMax);
		a[8] += (int)nMax;
	}

	/// <summary>
	/// CArchive::Read: the bytes read, fewer at the end of the data.
	/// </summary>
	internal static uint CArchive_Read(CArchive* ar, void* lpBuf, uint nMax)
	{
		int* a = (int*)ar;
		if ((a[6] & 1) == 0)
		{
			AfxThrowArchiveException(4, null);
		}
		uint n = Math.Min(nMax, (uint)(a[9] - a[8]));
		Buffer.MemoryCopy((void*)a[8], lpBuf, nMax, n);
		a[8] += (int)n;
		return n;
	}

	private static void ReadExactly(CArchive* ar, void* p, uint size)
	{
		if (CArchive_Read(ar, p, size) != size)
		{
			AfxThrowArchiveException(3, null);
		}
	}

	/// <summary>
	/// CArchive::WriteCount: a WORD below 0xFFFF, else 0xFFFF and a DWORD (and 0xFFFFFFFF and a
	/// 64-bit count above that).
	/// </summary>
	internal static void CArchive_WriteCount(CArchive* ar, uint dwCount)
	{
		ushort word = (ushort)Math.Min(dwCount, 0xFFFFu);
		CArchive_Write(ar, &word, 2);
		if (word == 0xFFFF)
		{
			CArchive_Write(ar, &dwCount, 4);
			if (dwCount == 0xFFFFFFFF)
			{
				ulong count = dwCount;
				CArchive_Write(ar, &count, 8);
			}
		}
	}

	/// <summary>
	/// CArchive::ReadCount.
	/// </summary>
	internal static uint CArchive_ReadCount(CArchive* ar)
	{
		ushort word;
		ReadExactly(ar, &word, 2);
		if (word != 0xFFFF)
		{
			return word;
		}
		uint dword;
		ReadExactly(ar, &dword, 4);
		if (dword != 0xFFFFFFFF)
		{
			return dword;
		}
		ulong count;
		ReadExactly(ar, &count, 8);
		return (uint)count;
	}

	/// <summary>
	/// SerializeElements of pointer arrays: the 4-byte slots as bytes.
	/// </summary>
	private static void SerializeSlots(CArchive* ar, void* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			CArchive_Write(ar, pElements, (uint)nCount * 4);
		}
		else
		{
			ReadExactly(ar, pElements, (uint)nCount * 4);
		}
	}

	internal static void BasicArrayList_SerializeElements(CArchive* ar, CNewBasicElement_pArray** pElements, int nCount)
	{
		SerializeSlots(ar, pElements, nCount);
	}

	internal static void LineListArray_SerializeElements(CArchive* ar, LineList** pElements, int nCount)
	{
		SerializeSlots(ar, pElements, nCount);
	}

	internal static void BasicElementArray_SerializeElements(CArchive* ar, CNewBasicElement** pElements, int nCount)
	{
		SerializeSlots(ar, pElements, nCount);
	}

	internal static void IntListArray_SerializeElements(CArchive* ar, IntList** pElements, int nCount)
	{
		SerializeSlots(ar, pElements, nCount);
	}

	// MFC windows, dialogs and controls: plain stand-ins (no windows here)

	internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
	{
	}

	/// <summary>
	/// CWnd::FromHandle: a temporary CWnd whose m_hWnd (+32) holds the handle; null for no handle.
	/// </summary>
	internal static CWnd* CWnd_FromHandle(int hWnd)
	{
		if (hWnd == 0)
		{
			return null;
		}
		CWnd* wnd = (CWnd*)@new(36);
		*(int*)((byte*)wnd + 32) = hWnd;
		return wnd;
	}

	/// <summary>
	/// CWnd::Default: the default window procedure's result.
	/// </summary>
	internal static int CWnd_Default(CWnd* e)
	{
		return 0;
	}

	internal static void hqe(CWnd* e)
	{
	}

	internal static int hqf(CWnd* e)
	{
		return 0;
	}

	internal static void CWnd_SetWindowText(CWnd* e, sbyte* lpszString)
	{
		standInCalls.Add("SetWindowText " + new string(lpszString));
	}

	internal static void CWnd_ShowWindow(CWnd* e, int nCmdShow)
	{
	}

	internal static CWnd* CWnd_SetFocus(CWnd* e)
	{
		return null;
	}

	internal static void hqq(CWnd* e, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
	}

	internal static void hqr(CWnd* e, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
	}

	internal static int CWnd_PreTranslateMessage(CWnd* e, tagMSG* pMsg)
	{
		return 0;
	}

	internal static void* CGdiObject_FromHandle(int hObject)
	{
		return null;
	}

	internal static CWnd* CWnd_GetDlgItem(CWnd* e, int nID)
	{
		return null;
	}

	internal static void CAdsOcx_ReleaseHandle(CAdsOcx* e, int handle)
	{
	}

	internal static void CDialog_Destruct(CDialog* e)
	{
	}

	internal static int CDialog_PreTranslateMessage(CDialog* e, tagMSG* pMsg)
	{
		return 0;
	}

	internal static CImageList* CImageList_FromHandle(int hImageList)
	{
		return null;
	}

	internal static AFX_MSGMAP* CAufspannPosListCtrl_GetThisMessageMap()
	{
		return null;
	}

	internal static AFX_MSGMAP* CAufspannCComboBox_GetThisMessageMap()
	{
		return null;
	}

	internal static AFX_MSGMAP* CAufspannEdit_GetThisMessageMap()
	{
		return null;
	}

	internal static AFX_MSGMAP* CAufspannpositionDialog_GetThisMessageMap()
	{
		return null;
	}

	internal static CRuntimeClass* hsk()
	{
		return null;
	}

	internal static CRuntimeClass* hsy()
	{
		return null;
	}

	internal static void ewj(CAufspannpositionDialog* e, int nPosition)
	{
	}

	// The program's own native classes: plain stand-ins

	/// <summary>
	/// CContourClamp_Drateria constructor: the zeroed record.
	/// </summary>
	internal static CContourClamp_Drateria* CContourClamp_Drateria_Construct(CContourClamp_Drateria* e)
	{
		return e;
	}

	internal static void CProfilDaten_Destruct(CProfilDaten* e)
	{
	}

	internal static void inv(CCoordinateSystem* e)
	{
	}

	internal static bool CCoordinateSystem_Transform(CCoordinateSystem* e, CVektor* Vector, bool bIsPoint, CCoordinateSystem* pMainCoordinateSystem)
	{
		return false;
	}

	internal static bool CCoordinateSystem_TransformBack(CCoordinateSystem* e, CVektor* Vector, bool bIsPoint, CCoordinateSystem* pMainCoordinateSystem)
	{
		return false;
	}
}

// Stand-in for the core of the program's native side as NCXNet calls it: operator new/delete on the
// stand-in heap (below 2 GiB), the native string (ATL.CStringT: a 4-byte slot holding a pointer to a
// NUL-terminated narrow text), BSTR and VARIANT (OLE automation), interlocked counts, and the
// copy/destroy helpers of the native records that ModulMachineHs100.cs, CStab.cs and
// CSpannbock.cs mirror.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial struct _bstr_t
{
	/// <summary>
	/// Shared string data: wide string at 0, narrow copy at 4, reference count at 8.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct Data_t
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT
{
}

internal unsafe partial class Module1
{
	private const ushort VT_BSTR = 8;

	private static sbyte* emptyText;

	internal static void* @new(uint size)
	{
		return NativeHeap.Alloc(size);
	}

	internal static void delete(void* p)
	{
		NativeHeap.Free(p);
	}

	/// <summary>
	/// The text of the native string; an empty slot reads as "".
	/// </summary>
	internal static sbyte* CStringT_GetString(ATL.CStringT* e)
	{
		int text = *(int*)e;
		if (text != 0)
		{
			return (sbyte*)text;
		}
		if (emptyText == null)
		{
			emptyText = (sbyte*)@new(1);
		}
		return emptyText;
	}

	/// <summary>
	/// True when the native string holds no text.
	/// </summary>
	internal static bool CStringT_IsEmpty(ATL.CStringT* e)
	{
		return *CStringT_GetString(e) == 0;
	}

	/// <summary>
	/// Assignment: the target gets its own copy of the source's text.
	/// </summary>
	internal static void CStringT_Assign(ATL.CStringT* target, ATL.CStringT* source)
	{
		if (target != source)
		{
			SetText(target, CStringT_GetString(source));
		}
	}

	/// <summary>
	/// Destructor: releases the text and empties the slot.
	/// </summary>
	internal static void CStringT_Destroy(ATL.CStringT* e)
	{
		delete((void*)*(int*)e);
		*(int*)e = 0;
	}

	/// <summary>
	/// Copy constructor: the new string holds a copy of the source's text.
	/// </summary>
	internal static void CStringT_CopyConstruct(ATL.CStringT* target, ATL.CStringT* source)
	{
		*(int*)target = 0;
		SetText(target, CStringT_GetString(source));
	}

	/// <summary>
	/// Compares the native string with a C string, as strcmp does.
	/// </summary>
	internal static int CStringT_Compare(ATL.CStringT* e, sbyte* text)
	{
		sbyte* own = CStringT_GetString(e);
		while (*own != 0 && *own == *text)
		{
			own++;
			text++;
		}
		return (byte)*own - (byte)*text;
	}

	internal static void SetText(ATL.CStringT* e, sbyte* text)
	{
		int length = 0;
		while (text[length] != 0)
		{
			length++;
		}
		sbyte* copy = (sbyte*)@new((uint)length + 1);
		Buffer.MemoryCopy(text, copy, length, length);
		delete((void*)*(int*)e);
		*(int*)e = (int)copy;
	}

	/// <summary>
	/// Puts a copy of value into the native string, in the system's narrow code page (the one that
	/// new string(sbyte*) reads).
	/// </summary>
	internal static void SetText(ATL.CStringT* e, string value)
	{
		byte[] bytes = Encoding.Default.GetBytes(value + "\0");
		fixed (byte* text = bytes)
		{
			SetText(e, (sbyte*)text);
		}
	}

	internal static int InterlockedIncrement(int address)
	{
		return Interlocked.Increment(ref *(int*)address);
	}

	/// <summary>
	/// A BSTR: the length in bytes in the 4 bytes before the text, the text NUL-terminated.
	/// </summary>
	internal static ushort* SysAllocString(ushort* s)
	{
		if (s == null)
		{
			return null;
		}
		int length = 0;
		while (s[length] != 0)
		{
			length++;
		}
		byte* block = (byte*)@new((uint)(4 + length * 2 + 2));
		*(int*)block = length * 2;
		Buffer.MemoryCopy(s, block + 4, length * 2, length * 2);
		return (ushort*)(block + 4);
	}

	internal static void SysFreeString(uint bstr)
	{
		if (bstr != 0)
		{
			delete((byte*)bstr - 4);
		}
	}

	internal static void VariantInit(tagVARIANT* v)
	{
		*(ushort*)v = 0;
	}

	internal static int VariantClear(tagVARIANT* v)
	{
		if (*(ushort*)v == VT_BSTR)
		{
			SysFreeString(*(uint*)((byte*)v + 8));
		}
		*(long*)v = 0;
		*(long*)((byte*)v + 8) = 0;
		return 0;
	}

	/// <summary>
	/// Clears the destination, then copies the source; a BSTR gets its own copy.
	/// </summary>
	internal static int VariantCopy(tagVARIANT* target, tagVARIANT* source)
	{
		if (target == source)
		{
			return 0;
		}
		VariantClear(target);
		*(long*)target = *(long*)source;
		*(long*)((byte*)target + 8) = *(long*)((byte*)source + 8);
		if (*(ushort*)source == VT_BSTR)
		{
			*(int*)((byte*)target + 8) = (int)SysAllocString((ushort*)*(int*)((byte*)source + 8));
		}
		return 0;
	}

	internal static void _com_issue_error(int hr)
	{
		throw new COMException("COM error", hr);
	}

	/// <summary>
	/// Copy helper of the native records without owned members: copies size bytes.
	/// </summary>
	internal static T* CopyRecord<T>(T* target, T* source, int size) where T : unmanaged
	{
		if (target != source)
		{
			Buffer.MemoryCopy(source, target, size, size);
		}
		return target;
	}

	/// <summary>
	/// Tool record: the numbers as bytes, the four texts (156, 248, 312, 408) as own copies.
	/// </summary>
	internal static void CToolData_Assign(CToolData* target, CToolData* source)
	{
		if (target == source)
		{
			return;
		}
		int[] texts = { 156, 248, 312, 408 };
		foreach (int offset in texts)
		{
			CStringT_Destroy((ATL.CStringT*)((byte*)target + offset));
		}
		CopyRecord(target, source, 608);
		foreach (int offset in texts)
		{
			CStringT_CopyConstruct((ATL.CStringT*)((byte*)target + offset), (ATL.CStringT*)((byte*)source + offset));
		}
	}

	internal static void CToolData_Destruct(CToolData* e)
	{
		foreach (int offset in new[] { 156, 248, 312, 408 })
		{
			CStringT_Destroy((ATL.CStringT*)((byte*)e + offset));
		}
	}

	internal static void CToolPlace_Assign(CToolPlace* target, CToolPlace* source)
	{
		CopyRecord(target, source, 32);
	}

	internal static void CVektor_Destruct(CVektor* e)
	{
	}

	internal static void CFlaeche_Assign(CFlaeche* target, CFlaeche* source)
	{
		CopyRecord(target, source, 200);
	}

	internal static void CFlaeche_Destruct(CFlaeche* e)
	{
	}

	internal static void CMachineIdentifier_Assign(CMachineIdentifier* target, CMachineIdentifier* source)
	{
		CopyRecord(target, source, 36);
	}

	internal static void CCamParameter_Destruct(CCamParameter* e)
	{
	}

	internal static void dti(CCamVector* target, CCamVector* source)
	{
		CopyRecord(target, source, 104);
	}

	internal static void CCamVector_Destruct(CCamVector* e)
	{
	}

	internal static void dvl(CGeoLineElement* target, CGeoLineElement* source)
	{
		CopyRecord(target, source, 208);
	}

	internal static CStab* CStab_CopyConstruct(CStab* target, CStab* source)
	{
		return CopyRecord(target, source, 504);
	}

	internal static void CStab_Destruct(CStab* e)
	{
	}

	internal static void CSpannbock_CopyConstruct(CSpannbock* target, CSpannbock* source)
	{
		CopyRecord(target, source, 160);
	}

	internal static void CSpannbock_Destruct(CSpannbock* e)
	{
	}
}

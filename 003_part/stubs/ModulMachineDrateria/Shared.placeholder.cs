// Placeholder, replaced at merge by the first half's stand-in: the native types and functions that
// ModulMachineDrateria.cs and Module1.2.cs share with Module1.cs, Module1.3.cs, CMessageHandler.cs and
// CProduced_Bar_Entry.cs (MFC CObject/CObArray/CArray/CArchive/CWnd, the program's shared records,
// 003's heap on the stand-in heap below 2 GiB, and 003's native string ATL.aj).
// CArchive here keeps its bytes in memory: mode at 24 (bit 0 set: loading), the bytes per archive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
internal struct AFX_MSGMAP
{
}

/// <summary>
/// MFC archive; the stand-in keeps its bytes in a memory stream looked up by the record's address.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CArchive
{
}

[NativeCppClass]
internal struct CDataExchange
{
}

[NativeCppClass]
internal struct CGlobalMachineManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CMagazinePlaceIdent
{
}

[NativeCppClass]
internal struct CMagazinePlaceMainData
{
}

[NativeCppClass]
internal struct CObject
{
}

[NativeCppClass]
internal struct COldMacroData
{
}

[NativeCppClass]
internal struct CPoint
{
}

[NativeCppClass]
internal struct CRuntimeClass
{
}

[NativeCppClass]
internal struct CStabPtrArray
{
}

[NativeCppClass]
internal struct CStoerkonturVariableArray
{
}

[NativeCppClass]
internal struct CVektorArray
{
}

[NativeCppClass]
internal struct tagCREATESTRUCTA
{
}

// Also named by the first half's files, though not in the list of shared names.
[NativeCppClass]
internal struct CObArray
{
}

[NativeCppClass]
internal struct CWnd
{
}

[NativeCppClass]
internal struct CProfilDaten
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 888)]
internal struct CProfileDataDrateria
{
}

[NativeCppClass]
internal struct ck
{
}

[NativeCppClass]
internal struct di
{
}

namespace std
{
	[NativeCppClass]
	internal struct bv
	{
	}
}

internal unsafe partial class Module1
{
	private static readonly Dictionary<int, MemoryStream> archives = new Dictionary<int, MemoryStream>();

	internal static void* @new(uint size)
	{
		return NativeHeap.Alloc(size);
	}

	internal static void delete(void* p)
	{
		NativeHeap.Free(p);
	}

	internal static void delete(void* A_0, void* A_1)
	{
	}

	internal static void ejo(void* p)
	{
		delete(p);
	}

	internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p)
	{
		dtor(p);
	}

	internal static void AfxThrowInvalidArgException()
	{
		throw new ArgumentException("invalid argument");
	}

	internal static void AfxThrowArchiveException(int cause, int lpszArchiveName)
	{
		throw new IOException("archive exception, cause " + cause);
	}

	/// <summary>
	/// A new in-memory archive on the stand-in heap: mode 0 stores, mode 1 loads from bytes.
	/// </summary>
	internal static CArchive* ArchiveOpen(int mode, byte[] bytes)
	{
		CArchive* ar = (CArchive*)@new(28);
		*(int*)((byte*)ar + 24) = mode;
		archives[(int)ar] = bytes == null ? new MemoryStream() : new MemoryStream(bytes, false);
		return ar;
	}

	/// <summary>
	/// The bytes written so far to the archive.
	/// </summary>
	internal static byte[] ArchiveBytes(CArchive* ar)
	{
		return archives[(int)ar].ToArray();
	}

	internal static void ArchiveClose(CArchive* ar)
	{
		archives.Remove((int)ar);
		delete(ar);
	}

	/// <summary>
	/// CArchive::Read: up to nMax bytes, returns how many were read.
	/// </summary>
	internal static uint hma(CArchive* ar, void* lpBuf, uint nMax)
	{
		byte[] bytes = new byte[nMax];
		int read = archives[(int)ar].Read(bytes, 0, (int)nMax);
		Marshal.Copy(bytes, 0, (IntPtr)lpBuf, read);
		return (uint)read;
	}

	/// <summary>
	/// CArchive::Write.
	/// </summary>
	internal static void hmb(CArchive* ar, void* lpBuf, uint nMax)
	{
		byte[] bytes = new byte[nMax];
		Marshal.Copy((IntPtr)lpBuf, bytes, 0, (int)nMax);
		archives[(int)ar].Write(bytes, 0, (int)nMax);
	}

	/// <summary>
	/// CArchive::ReadCount: a WORD, or 0xFFFF and a DWORD.
	/// </summary>
	internal static uint hmc(CArchive* ar)
	{
		ushort word;
		if (hma(ar, &word, 2) != 2)
		{
			AfxThrowArchiveException(3, 0);
		}
		if (word != 0xFFFF)
		{
			return word;
		}
		uint count;
		if (hma(ar, &count, 4) != 4)
		{
			AfxThrowArchiveException(3, 0);
		}
		return count;
	}

	/// <summary>
	/// CArchive::WriteCount: below 0xFFFF as a WORD, else 0xFFFF and a DWORD.
	/// </summary>
	internal static void hmd(CArchive* ar, uint dwCount)
	{
		ushort word = dwCount < 0xFFFF ? (ushort)dwCount : (ushort)0xFFFF;
		hmb(ar, &word, 2);
		if (word == 0xFFFF)
		{
			hmb(ar, &dwCount, 4);
		}
	}

	internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
	{
	}

	/// <summary>
	/// CArray&lt;CVektor&gt;::SetSize.
	/// </summary>
	internal static void eti(ck* e, int nNewSize, int nGrowBy)
	{
		ArraySetSize(e, nNewSize, 32);
	}

	/// <summary>
	/// Destructor of the native string.
	/// </summary>
	internal static void hlu(ATL.aj* e)
	{
		ATL.aj.Destroy(e);
	}

	/// <summary>
	/// Assignment of the native string.
	/// </summary>
	internal static void hlv(ATL.aj* e, ATL.aj* source)
	{
		ATL.aj.Assign(e, source);
	}

	/// <summary>
	/// CObArray destructor: frees the pointer buffer.
	/// </summary>
	internal static void hnu(CObArray* e)
	{
		ArrayFree(e);
	}

	/// <summary>
	/// CVektor assignment: copies the 32 bytes.
	/// </summary>
	internal static void hot(CVektor* e, CVektor* source)
	{
		Buffer.MemoryCopy(source, e, 32, 32);
	}

	/// <summary>
	/// std::_Xbad_alloc.
	/// </summary>
	internal static void hpq()
	{
		throw new OutOfMemoryException();
	}

	internal static int hqt(CWnd* e)
	{
		return 0;
	}
}

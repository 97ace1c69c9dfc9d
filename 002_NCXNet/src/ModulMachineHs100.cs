/*
 * Keeps managed records for tools and load-list entries, and gives thin wrappers over native
 * structures. Tool idents are matched field by field against a raw CToolData record through fixed
 * byte offsets. CToolEndWork_Hs100 uses that match to find the check points or the number entry
 * for a tool. CXMlLoadMap_Hs100 holds load entries keyed by element number and entry type, stamps
 * each entry's start time the first time it is fetched, and hands out running profile and bar
 * numbers. The NativeCppClass structs fix the byte size of native types and send most copying and
 * destruction through Module1 helpers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


public class CToolIdent_Entry : IDisposable
{
	/// <summary>
	/// Lengths, radii and cut length start at -1 and the type at 0, so a fresh ident matches only a
	/// tool record that holds exactly those values.
	/// </summary>
	public CToolIdent_Entry()
	{
		m_nToolTyp = 0L;
		m_strAngleHeadName = "";
		m_ToolLength_1 = -1;
		m_ToolLength_2 = -1;
		m_ToolRadius_1 = -1;
		m_ToolRadius_2 = -1;
		m_dCutLength = -1;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Matches the ident against the native tool record, at the offsets ToolData reads: type 28,
	/// lengths 72 and 80, radii 88 and 96, cut length 104, angle-head name 248.
	/// </summary>
	public unsafe bool IsEqual(CToolData* ToolData)
	{
		// Reading through a byte pointer lets each field be taken at its byte offset, whatever
		// members the struct declares.
		byte* raw = (byte*)ToolData;
		// The doubles use exact equality, so values that differ in the last bit do not match. The
		// int type read from the record is widened to long before the compare. The native name is
		// copied into a managed string and compared by value.
		return m_nToolTyp == *(int*)(raw + 28)
			&& m_ToolLength_1 == *(double*)(raw + 72) && m_ToolLength_2 == *(double*)(raw + 80)
			&& m_ToolRadius_1 == *(double*)(raw + 88) && m_ToolRadius_2 == *(double*)(raw + 96)
			&& m_dCutLength == *(double*)(raw + 104)
			&& m_strAngleHeadName == new string(Module1.CStringT_GetString((ATL.CStringT*)(raw + 248)));
	}

	public long m_nToolTyp;

	public string m_strAngleHeadName;

	public double m_ToolLength_1;

	public double m_ToolLength_2;

	public double m_ToolRadius_1;

	public double m_ToolRadius_2;

	public double m_dCutLength;
}

public class CToolCheckPoint_Entry : IDisposable
{
	public CToolCheckPoint_Entry()
	{
		m_dX_Pos = 0;
		m_dY_Pos = 0;
		m_dZ_Pos = 0;
		m_bCheckCondition = false;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	public double m_dX_Pos;

	public double m_dY_Pos;

	public double m_dZ_Pos;

	public bool m_bCheckCondition;
}

/// <summary>
/// Pairs one tool ident with its check points; the constructor creates both, so callers can add to
/// them at once.
/// </summary>
public class CToolCheck_Entry : IDisposable
{
	public CToolCheck_Entry()
	{
		m_ToolCheckPointList = new List<CToolCheckPoint_Entry>();
		m_ToolIdent = new CToolIdent_Entry();
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	
	public CToolIdent_Entry m_ToolIdent;

	public List<CToolCheckPoint_Entry> m_ToolCheckPointList;
}

public class CToolWkzNr_Entry : IDisposable
{
	public CToolWkzNr_Entry()
	{
		m_ToolIdent = new CToolIdent_Entry();
		// Defaults to -1 until a number is assigned.
		m_nWkzNr = -1;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	public CToolIdent_Entry m_ToolIdent;
	public long m_nWkzNr;
}

public class CToolEndWork_Hs100 : IDisposable
{
	public CToolEndWork_Hs100()
	{
		m_ToolCheckList = new List<CToolCheck_Entry>();
		m_ToolWkzNrList = new List<CToolWkzNr_Entry>();
	}

	/// <summary>
	/// Searches the list in order and returns the first entry whose ident matches, so among
	/// duplicate idents only the earliest is found. Returns null when nothing matches.
	/// </summary>
	public unsafe CToolCheck_Entry GetToolCheckEntry(CToolData* ToolData)
	{
		foreach (CToolCheck_Entry x in m_ToolCheckList)
		{
			if (x.m_ToolIdent.IsEqual(ToolData))
			{
				return x;
			}
		}
		return null;
	}

	public unsafe CToolWkzNr_Entry GetToolWkzNrEntry(CToolData* ToolData)
	{
		// Only records whose int at offset 12 equals 2 are looked up. Any other value returns null
		// without scanning the list.
		if (*(int*)((byte*)ToolData + 12) != 2)
		{
			return null;
		}

		foreach (var x in m_ToolWkzNrList)
		{
			if (x.m_ToolIdent.IsEqual(ToolData))
			{
				return x;
			}
		}
		return null;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	
	public List<CToolCheck_Entry> m_ToolCheckList;
	public List<CToolWkzNr_Entry> m_ToolWkzNrList;
	
}

public class CXmlToolIdentMap_Entry : IDisposable
{
    public CXmlToolIdentMap_Entry()
    {
		
        string strNew = "";
		
        m_strIdent = strNew;

        m_strToolStockName = strNew;

        m_nToolPlaceNr = -1;

        m_nIndexWorkUnit = -1;

        m_nMachineTyp = 0;
    }
	
	private void ReleaseResources()
	{
	}
	
    /// <summary>
    /// ReleaseResources runs only when disposing is true, which is the path taken from Dispose().
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
		if(disposing)
		{
			ReleaseResources();
		}
    }

	
    public void Dispose()
    {
		Dispose(true);
        GC.SuppressFinalize(this);
    }

    
    public string m_strIdent;

    public string m_strToolStockName;

    public long m_nToolPlaceNr;

    public long m_nIndexWorkUnit;

    public long m_nMachineTyp;
}

public class CXmlToolIdentMap_Hs100 : IDisposable
{
    public CXmlToolIdentMap_Hs100()
    {
        m_ToolIdentMap = new List<CXmlToolIdentMap_Entry>(0);
    }

    private void ReleaseResources()
    {
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    
    public List<CXmlToolIdentMap_Entry> m_ToolIdentMap;
}

public class CXMlLoadMap_Entry : IDisposable
{
    public CXMlLoadMap_Entry()
    {
        string strNew = "";
		
        m_strElementRefName = strNew;

        m_strProductiveTime = strNew;

        m_strEndTime = strNew;

        m_strStartTime = strNew;

        m_nElementNr = 0;
        m_nEntryTyp = 0;
        m_bDone = false;
        m_bStart = false;
        m_nStartTime = 0;
    }

	
    public bool TestDone()
    {
		return m_bDone;
    }

	
    public bool TestStart()
    {
		return m_bStart;
    }

	
    public bool TestElementEqual(int lBarPieceNo, int nEntryTyp)
    {
        // Both int arguments are widened to long before comparing, and a match needs the element
        // number and the entry type to be equal.
        if ((long)lBarPieceNo != m_nElementNr)
        {
            return false;
        }
        if ((long)nEntryTyp != m_nEntryTyp)
        {
            return false;
        }
        return true;
    }

    public string GetElementRefName()
    {
		return m_strElementRefName;
    }

    /// <summary>
    /// Marks the entry started and stamps its start time, as seconds and as text.
    /// </summary>
    public void SetStart()
    {
        // Reads the clock once, so the Unix seconds and the text describe the same instant. The
        // offset comes from local time, so the seconds count from the UTC epoch, while the text
        // shows local wall-clock time.
        DateTime now = DateTime.Now;
        m_bStart = true;
        m_nStartTime = new DateTimeOffset(now).ToUnixTimeSeconds();
        m_strStartTime = now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public long m_nElementNr;

    public long m_nEntryTyp;

    public string m_strElementRefName;

    public string m_strProductiveTime;

    public bool m_bStart;

    public long m_nStartTime;

    public string m_strStartTime;

    public string m_strEndTime;

    public bool m_bDone;
}

public class CXMlLoadMap_Hs100 : IDisposable
{	
    public CXMlLoadMap_Hs100()
    {
	    
	} 

	
	public void AddEntry(CXMlLoadMap_Entry LoadMap_Entry)
	{
        m_LoadMap.Add(LoadMap_Entry);
	}

	
    /// <summary>
    /// Returns the first entry whose element number and entry type both match, or null. Only the
    /// first fetch stamps the start, so later calls return the same entry with its original time.
    /// </summary>
    public CXMlLoadMap_Entry GetEntryAndSetStart(int lBarPieceNo, int nEntryTyp)
    {
		using (List<CXMlLoadMap_Entry>.Enumerator enumerator = m_LoadMap.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				CXMlLoadMap_Entry cxmlLoadMap_Entry = enumerator.Current;
				if (cxmlLoadMap_Entry.m_nElementNr == (long)lBarPieceNo && cxmlLoadMap_Entry.m_nEntryTyp == (long)nEntryTyp)
				{
					if (!cxmlLoadMap_Entry.m_bStart)
					{
                        cxmlLoadMap_Entry.SetStart();
					}
					return cxmlLoadMap_Entry;
				}
			}
		}
		return null;
    }

	public long GetProfileNr()
	{
        // Returns the current value and then advances it: a field holding 0 returns 0 and leaves
        // 1. The field starts at 0 because the constructor does not set it.
        long e = m_nProfileNr;
		long p = e;
        m_nProfileNr = e + 1L;
        return p;
	}

	
	public long GetBarNr()
	{
        // Works like GetProfileNr, but on the separate bar counter m_nBareNr.
        long e = m_nBareNr;
		long p = e;
        m_nBareNr = e + 1L;
        return p;
	}

  
    public bool TestAllDone()
    {
		// An empty list counts as all done and returns true. The first entry not marked done ends
		// the scan with false.
		using (List<CXMlLoadMap_Entry>.Enumerator enumerator = m_LoadMap.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				if (!enumerator.Current.m_bDone)
				{
					return false;
				}
			}
		}
		return true;
    }

	public string GetJobName()
	{
		return m_strJobName;
	}


	protected virtual void Dispose(bool disposing)
    {
    }

    
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
  
	/// <summary>
	/// AddEntry appends to this list, and GetEntryAndSetStart and TestAllDone scan it.
	/// </summary>
	public List<CXMlLoadMap_Entry> m_LoadMap;
	public string m_strFileName;
	public string m_strLoadFileName;
	
	public string m_strJobName;
	public string m_strCreateTime;
	public string m_strEndTime;
	
	public long m_CreateTime;
	public long m_nProfileNr;
	public long m_nBareNr;
	public int nFolgeNr;
	public int nGruppeNr;

}

namespace ATL
{
    /// <summary>
    /// Fixes the native string at 4 bytes, which is why CCoordinateSystemIdentifer finds its string
    /// at offset 8, after two ints. Its contents are reached only through the Module1 helpers.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CStringT
    {
        public static unsafe void Assign(CStringT* target, CStringT* source)
        {
            Module1.CStringT_Assign(target, source);
        }

        public static unsafe void Destroy(CStringT* target)
        {
            Module1.CStringT_Destroy(target);
        }
    }
}


[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 608)]
public partial struct CToolData
{
    /// <summary>
    /// CToolIdent_Entry.IsEqual and GetToolWkzNrEntry read this 608-byte layout at fixed offsets.
    /// Assign and Destroy hand the whole record to native Module1 routines.
    /// </summary>
    public static unsafe void Assign(CToolData* target, CToolData* source)
    {
        Module1.CToolData_Assign(target, source);
    }

    public static unsafe void Destroy(CToolData* target)
    {
        Module1.CToolData_Destruct(target);
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct CToolPlace
{
    public static unsafe void Assign(CToolPlace* target, CToolPlace* source)
    {
        Module1.CToolPlace_Assign(target, source);
    }

    public static unsafe void Destroy(CToolPlace* target)
    {
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CVektor
{
    public static unsafe void Destroy(CVektor* target)
    {
        Module1.CVektor_Destruct(target);
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal partial struct _bstr_t
{
    public static unsafe void Assign(_bstr_t* target, _bstr_t* source)
    {
        // Copies the data pointer rather than the string. When the pointer is not null, it
        // increments, through InterlockedIncrement, the value 8 bytes into the shared block, so
        // both handles hold a reference to one block.
        int num = *(int*)source;
        *(int*)target = num;
        if (num != 0)
        {
            Module1.InterlockedIncrement(num + 8);
        }
    }

    public static unsafe void Destroy(_bstr_t* target)
    {
        // A zero handle is left alone. Otherwise the block is released through Module1 and the
        // handle is zeroed, so a second Destroy on the same target does nothing.
        uint num = (uint)(*(int*)target);
        if (num != 0U)
        {
            Module1._bstr_t_Data_t_Release((_bstr_t.Data_t*)num);
            *(int*)target = 0;
        }
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _variant_t
{
    public static unsafe void Assign(_variant_t* target, _variant_t* source)
    {
        // VariantCopy clears its destination first, so the target is initialised to an empty
        // variant before the copy. This keeps it from treating uninitialised memory as a variant
        // to free.
        Module1.VariantInit((tagVARIANT*)target);
        int num = Module1.VariantCopy((tagVARIANT*)target, (tagVARIANT*)source);
        // A negative HRESULT from VariantCopy marks failure and is passed to _com_issue_error.
        if (num < 0)
        {
            Module1._com_issue_error(num);
        }
    }
    
    public static unsafe void Destroy(_variant_t* target)
    {
        Module1.VariantClear((tagVARIANT*)target);
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 200)]
internal struct CFlaeche
{
    public static unsafe void Assign(CFlaeche* target, CFlaeche* source)
    {
        Module1.CFlaeche_Assign(target, source);
    }

    public static unsafe void Destroy(CFlaeche* target)
    {
        Module1.CFlaeche_Destruct(target);
    }
}

namespace std
{
    [NativeCppClass]
    internal struct ce
    {
        public static unsafe void Assign(ce* target, ce* source)
        {
        }
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct CMachineIdentifier
{
    public static unsafe void Assign(CMachineIdentifier* target, CMachineIdentifier* source)
    {
        Module1.CMachineIdentifier_Assign(target, source);
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CCamParameter
{
    public static unsafe void Destroy(CCamParameter* target)
    {
        Module1.CCamParameter_Destruct(target);
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct CCamVector
{
    public static unsafe void Assign(CCamVector* target, CCamVector* source)
    {
        Module1.dti(target, source);
    }

    public static unsafe void Destroy(CCamVector* target)
    {
        Module1.CCamVector_Destruct(target);
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct CCamElementPointer
{
    public static unsafe void Destroy(CCamElementPointer* target)
    {
    }
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal partial struct CCoordinateSystemIdentifer
{
    public static unsafe void Assign(CCoordinateSystemIdentifer* target, CCoordinateSystemIdentifer* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((ulong)target + 4UL) = *(int*)((ulong)source + 4UL);
        Module1.CStringT_Assign((ATL.CStringT*)((ulong)target + 8UL), (ATL.CStringT*)((ulong)source + 8UL));
    }

    public static unsafe void Destroy(CCoordinateSystemIdentifer* target)
    {
        // Only the string at offset 8 is destroyed; the two int fields before it are plain values.
        Module1.CStringT_Destroy((ATL.CStringT*)((ulong)target + 8UL));
    }
}


[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 208)]
internal partial struct CGeoLineElement
{
    public static unsafe void Assign(CGeoLineElement* target, CGeoLineElement* source)
    {
        Module1.dvl(target, source);
    }
}

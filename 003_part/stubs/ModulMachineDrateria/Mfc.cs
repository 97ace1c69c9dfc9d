// Stand-in for MFC and Win32 as the Drateria module's views, dialogs and pages call them: the view,
// dialog, page, GDI and print classes, CArray's size handling on the stand-in heap, the message box,
// brushes, window messages and dialog data exchange. The screens do not exist here: the calls on them
// are plain stand-ins, and those a handler hands on (a view command, an invalidated window, a posted
// or sent message, a window text, a PLC write) are noted in standInCalls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[NativeCppClass]
internal struct CCommonConfigPage
{
}

[NativeCppClass]
internal struct CDC
{
}

[NativeCppClass]
internal struct CException
{
}

[NativeCppClass]
internal struct CFile
{
}

[NativeCppClass]
internal struct CFormView
{
}

[NativeCppClass]
internal struct CGdiObject
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 296)]
internal struct CMaschinenBelegungGraphikView
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 356)]
internal struct CMaschinenBelegungListeView
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 224)]
internal struct CPrintDialog
{
}

[NativeCppClass]
internal struct CPrintInfo
{
}

[NativeCppClass]
internal struct CPropertyPage
{
}

[NativeCppClass]
internal struct CRect
{
}

[NativeCppClass]
internal struct CScrollView
{
}

[NativeCppClass]
internal struct CServiceView
{
}

[NativeCppClass]
internal struct CSingleLock
{
}

[NativeCppClass]
internal struct CView
{
}

[NativeCppClass]
internal struct RECT
{
}
internal unsafe partial class Module1
{
	/// <summary>
	/// What the stand-in was handed: "fvr 3", "InvalidateRect", "PostMessage 1058 33244",
	/// "SendMessage 1 49 0 0", "SetWindowText 12.5", "ihw 268435456 4 2 0".
	/// </summary>
	internal static readonly List<string> standInCalls = new List<string>();

	private static int brushes;

	/// <summary>
	/// Shows the message (its resource ID, as no string table is here) with the buttons and icon of
	/// nType; returns the button pressed (IDOK, IDCANCEL, ...).
	/// </summary>
	internal static int AfxMessageBox(uint nIDPrompt, uint nType, uint nIDHelp)
	{
		return (int)MessageBox.Show("#" + nIDPrompt, Application.ProductName, (MessageBoxButtons)(nType & 0xF), (MessageBoxIcon)(nType & 0xF0));
	}

	internal static int CreateSolidBrush(uint color)
	{
		return ++brushes;
	}

	internal static int InvalidateRect(int hWnd, RECT* lpRect, int bErase)
	{
		standInCalls.Add("InvalidateRect");
		return 1;
	}

	internal static int PostMessageA(int hWnd, uint Msg, uint wParam, int lParam)
	{
		standInCalls.Add("PostMessage " + Msg + " " + lParam);
		return 1;
	}

	internal static void DDX_Check(CDataExchange* pDX, int nIDC, int* value)
	{
	}

	internal static void DDX_DoubleTextNachkomma1(CDataExchange* pDX, int nIDC, double* value)
	{
	}

	internal static void DDV_MinMaxDouble(CDataExchange* pDX, double* value, double minVal, double maxVal)
	{
	}

	// Views: constructors, runtime classes, message maps and the base handlers.
	internal static CMaschinenBelegungGraphikView* CMaschinenBelegungGraphikView_Construct(CMaschinenBelegungGraphikView* e) => e;

	internal static CMaschinenBelegungListeView* CMaschinenBelegungListeView_Construct(CMaschinenBelegungListeView* e) => e;

	internal static CRuntimeClass* icb() => null;

	internal static CRuntimeClass* ido() => null;

	internal static CRuntimeClass* igs() => null;

	internal static AFX_MSGMAP* CMaschinenBelegungGraphikView_GetThisMessageMap() => null;

	internal static AFX_MSGMAP* CMaschinenBelegungListeView_GetThisMessageMap() => null;

	internal static AFX_MSGMAP* CPageCalcWorkTime_Drateria_GetThisMessageMap() => null;

	internal static AFX_MSGMAP* CServiceView_GetThisMessageMap() => null;

	internal static void fvr(CMaschinenBelegungListeView* e, int nCommand)
	{
		standInCalls.Add("fvr " + nCommand);
	}

	internal static void CView_OnInitialUpdate(CView* e)
	{
	}

	internal static int CView_DoPreparePrinting(CView* e, CPrintInfo* pInfo) => 1;

	internal static void CView_OnBeginPrinting(CView* e, CDC* pDC, CPrintInfo* pInfo)
	{
	}

	internal static void CView_OnEndPrinting(CView* e, CDC* pDC, CPrintInfo* pInfo)
	{
	}

	internal static void CScrollView_OnPrepareDC(CScrollView* e, CDC* pDC, CPrintInfo* pInfo)
	{
	}

	internal static int CFormView_OnCreate(CFormView* e, tagCREATESTRUCTA* lpCreateStruct) => 0;

	internal static int CGdiObject_Attach(CGdiObject* e, void* hObject) => 1;

	/// <summary>
	/// CPrintDialog constructor; GetDefaults finds no printer on the stand-in.
	/// </summary>
	internal static CPrintDialog* CPrintDialog_Construct(CPrintDialog* e, int bPrintSetupOnly, uint dwFlags, CWnd* pParentWnd) => e;

	internal static int CPrintDialog_GetDefaults(CPrintDialog* e) => 0;

	// Pages, locks.
	internal static int CWnd_UpdateData(CWnd* e, int bSaveAndValidate) => 1;

	internal static int CPropertyPage_OnKillActive(CPropertyPage* e) => 1;

	internal static void CPropertyPage_Destruct(CPropertyPage* e)
	{
	}

	internal static void CSingleLock_Unlock(CSingleLock* e)
	{
	}
}

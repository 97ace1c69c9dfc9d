/*
 * Provides thin wrappers over an unmanaged object model, reading and writing fields at fixed byte
 * offsets through raw pointers. Views and property pages are created through one guard pattern:
 * the block from @new is freed through DeleteBlock if construction throws. Typed array helpers
 * append, index, grow and serialize fixed-size elements, and the serializers copy raw bytes in
 * bounded chunks. PLC data accessors map small indexes onto fixed fields. A task coordination
 * object keeps a state at +24 and a step at +28; the start, stop, tool-change and PLC request
 * methods set these, and SendPlcRequest branches on the state. Many check, write and destruct
 * methods either report success without work or forward to a base routine.
 */
using _1.CsProgramErsteller;
using ApplicationWide;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Visualisierung.HilfeFunktionen;
using Visualisierung.Maschine.Ladevorgang;
using WorkaroundLibraries;

internal partial class Module1
{
    /// <summary>
    /// Checks this slot's own position by passing the vector at +104 to the shared base check, so
    /// the base check always sees this object's stored vector.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CMagazinplatz_Drateria_CheckPosition(CMagazinplatz_Drateria* e, CBgDaten* BgDaten, CMachine* pMachine)
    {
        // A nonzero field at +276 fails the check at once, and CMagazinplatz_CheckPosition is not
        // called.
        return *(int*)((nint)e + 276) == 0 && CMagazinplatz_CheckPosition((CMagazinplatz*)e, (CVektor*)((nint)e + 104), BgDaten, pMachine);
    }

    /// <summary>
    /// The int at +276 selects the source of the null position. Nonzero copies the vector at +104
    /// and returns true with no further test. Zero copies the vector at +136 and then validates it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CMagazinplatz_Drateria_GetNullPosition(CMagazinplatz_Drateria* e, CVektor* VektorNullPosition, CBgDaten* pBgDaten, CMachine* pMachine, CMachineData* pMachineData, CStoerkonturVariableArray* pVariablenArray, ATL.CStringT* rstrError)
    {
        if (*(int*)((nint)e + 276) != 0)
        {
            CVektor_Assign(VektorNullPosition, (CVektor*)((nint)e + 104));
            return true;
        }
        // VektorNullPosition is filled before ibd and ibe run, so the caller's vector holds the
        // +136 copy even when a check fails. ibe runs only when ibd returns true, and it gets 50
        // and 5 as fixed doubles.
        CVektor_Assign(VektorNullPosition, (CVektor*)((nint)e + 136));
        return ibd((CMagazinplatz*)e, VektorNullPosition, pBgDaten, rstrError) && ibe((CMagazinplatz*)e, VektorNullPosition, pBgDaten, pMachine, pMachineData, pVariablenArray, 50d, 5d);
    }

    /// <summary>
    /// Treats the rectangle as four ints: left at +0, top at +4, right at +8 and bottom at +12.
    /// Each pair is swapped on its own, so afterwards left &lt;= right and top &lt;= bottom.
    /// Example: left 30 and right 10 become 10 and 30, while top 5 and bottom 20 stay as they are.
    /// </summary>
    internal static unsafe void CRect_Normalize(CRect* e)
    {
        int left = *(int*)e;
        int right = *(int*)((nint)e + 8);
        if (left > right)
        {
            int temp = left;
            *(int*)e = right;
            *(int*)((nint)e + 8) = temp;
        }
        int top = *(int*)((nint)e + 4);
        int bottom = *(int*)((nint)e + 12);
        if (top > bottom)
        {
            int temp = top;
            *(int*)((nint)e + 4) = bottom;
            *(int*)((nint)e + 12) = temp;
        }
    }

    /// <summary>
    /// The caller owns the returned object. The 296-byte block is not freed when construction
    /// succeeds.
    /// </summary>
    internal static unsafe CObject* CMaschinenBelegungGraphikView_CreateObject()
    {
        // If the allocation returns null, null is returned and no constructor runs. If
        // CMaschinenBelegungGraphikView_Construct throws, deleting is still false and the finally
        // block frees the raw 296-byte block. Setting deleting on both return paths keeps the block
        // alive.
        CMaschinenBelegungGraphikView* e = (CMaschinenBelegungGraphikView*)@new(296u);
        bool deleting = false;
        try
        {
            if (e == null)
            {
                deleting = true;
                return null;
            }
            CMaschinenBelegungGraphikView* result = CMaschinenBelegungGraphikView_Construct(e);
            deleting = true;
            return (CObject*)result;
        }
        finally
        {
            if (!deleting)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteBlock), e);
            }
        }
    }

    /// <summary>
    /// Returns whatever icb returns and adds nothing to it.
    /// </summary>
    internal static unsafe CRuntimeClass* CMaschinenBelegungGraphikView_GetBaseClass()
    {
        return icb();
    }

    /// <summary>
    /// The instance pointer is not read, so every instance gets the same static message map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* CMaschinenBelegungGraphikView_GetMessageMap(CMaschinenBelegungGraphikView* e)
    {
        return CMaschinenBelegungGraphikView_GetThisMessageMap();
    }

    /// <summary>
    /// Mouse-down is handed to CWnd_Default unchanged, and nFlags and point are not read. The
    /// mouse-up and mouse-move handlers below work the same way.
    /// </summary>
    internal static unsafe void CMaschinenBelegungGraphikView_OnMouseDown(CMaschinenBelegungGraphikView* e, uint nFlags, CPoint point)
    {
        CWnd_Default((CWnd*)e);
    }

    internal static unsafe void CMaschinenBelegungGraphikView_OnMouseUp(CMaschinenBelegungGraphikView* e, uint nFlags, CPoint point)
    {
        CWnd_Default((CWnd*)e);
    }

    internal static unsafe void CMaschinenBelegungGraphikView_OnMouseMove(CMaschinenBelegungGraphikView* e, uint nFlags, CPoint point)
    {
        CWnd_Default((CWnd*)e);
    }

    /// <summary>
    /// Printing setup is left to the base view.
    /// </summary>
    internal static unsafe void CMaschinenBelegungGraphikView_OnBeginPrinting(CMaschinenBelegungGraphikView* e, CDC* pDC, CPrintInfo* pInfo)
    {
        CView_OnBeginPrinting((CView*)e, pDC, pInfo);
    }

    /// <summary>
    /// Initial update is left to the base view, with no setup of its own.
    /// </summary>
    internal static unsafe void CMaschinenBelegungGraphikView_OnInitialUpdate(CMaschinenBelegungGraphikView* e)
    {
        CView_OnInitialUpdate((CView*)e);
    }

    /// <summary>
    /// The list pointer is stored as a 4-byte int at +848 and converted back to a pointer here,
    /// with no null check.
    /// </summary>
    internal static unsafe CProfilDatenListe* CGlobalMachineManager_GetProfilDatenListe(CGlobalMachineManager* e)
    {
        return (CProfilDatenListe*)(*(int*)((nint)e + 848));
    }

    internal static unsafe CObject* CMaschinenBelegungListeView_CreateObject()
    {
        // This uses the same allocate-and-construct guard, with a 356-byte block and
        // CMaschinenBelegungListeView_Construct as constructor.
        CMaschinenBelegungListeView* e = (CMaschinenBelegungListeView*)@new(356u);
        bool deleting = false;
        try
        {
            if (e == null)
            {
                deleting = true;
                return null;
            }
            CMaschinenBelegungListeView* result = CMaschinenBelegungListeView_Construct(e);
            deleting = true;
            return (CObject*)result;
        }
        finally
        {
            if (!deleting)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteBlock), e);
            }
        }
    }

    /// <summary>
    /// Returns ido, the same call CServiceView_GetBaseClass makes, so both views report the same
    /// base class.
    /// </summary>
    internal static unsafe CRuntimeClass* CMaschinenBelegungListeView_GetBaseClass()
    {
        return ido();
    }

    /// <summary>
    /// Binds only control ID 1212 to the CWnd member at +192. No other fields take part in data
    /// exchange.
    /// </summary>
    internal static unsafe void CMaschinenBelegungListeView_DoDataExchange(CMaschinenBelegungListeView* e, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1212, (CWnd*)((nint)e + 192));
    }

    internal static unsafe AFX_MSGMAP* CMaschinenBelegungListeView_GetMessageMap(CMaschinenBelegungListeView* e)
    {
        return CMaschinenBelegungListeView_GetThisMessageMap();
    }

    /// <summary>
    /// If the base form view fails, -1 is returned before any brush is made, so a failed create
    /// leaves +340 untouched. Otherwise a brush from CreateSolidBrush is attached to the GDI object
    /// at +340 and 0 lets creation continue.
    /// </summary>
    internal static unsafe int CMaschinenBelegungListeView_OnCreate(CMaschinenBelegungListeView* e, tagCREATESTRUCTA* lpCreateStruct)
    {
        if (CFormView_OnCreate((CFormView*)e, lpCreateStruct) == -1)
        {
            return -1;
        }
        CGdiObject_Attach((CGdiObject*)((nint)e + 340), (void*)CreateSolidBrush(16777215u));
        return 0;
    }

    /// <summary>
    /// Ignores the sender and both hints and invalidates the whole client area of the window handle
    /// stored at +32, with erase set. Every update therefore repaints the full view.
    /// </summary>
    internal static unsafe void CMaschinenBelegungListeView_OnUpdate(CMaschinenBelegungListeView* e, CView* pSender, int lHint, CObject* pHint)
    {
        InvalidateRect(*(int*)((nint)e + 32), (RECT*)0, 1);
    }

    /// <summary>
    /// Builds a 224-byte print dialog under the same allocate-and-construct guard that CreateObject
    /// uses, so a throwing constructor frees the raw block.
    /// </summary>
    internal static unsafe int CMaschinenBelegungListeView_OnPreparePrinting(CMaschinenBelegungListeView* e, CPrintInfo* pInfo)
    {
        CPrintDialog* printDialog;
        CPrintDialog* buffer = (CPrintDialog*)@new(224u);
        bool deleting = false;
        try
        {
            // The dialog is constructed with 0 as its first argument, the flag value 1310732 and
            // no parent window.
            printDialog = ((buffer == null) ? null : CPrintDialog_Construct(buffer, 0, 1310732u, null));
            deleting = true;
        }
        finally
        {
            if (!deleting)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteBlock), buffer);
            }
        }
        // When CPrintDialog_GetDefaults returns 0, a message box is shown, the dialog is freed and 0
        // is returned, which cancels printing. pInfo is left unchanged.
        if (CPrintDialog_GetDefaults(printDialog) == 0)
        {
            AfxMessageBox(33097u, 48u, uint.MaxValue);
            DeleteBlock(printDialog);
            return 0;
        }
        *(int*)pInfo = (int)printDialog;
        // The dialog is written into pInfo before CView_DoPreparePrinting runs, so
        // CView_DoPreparePrinting works with this dialog.
        return CView_DoPreparePrinting((CView*)e, pInfo);
    }

    /// <summary>
    /// Device-context preparation is left entirely to the scroll view base.
    /// </summary>
    internal static unsafe void CMaschinenBelegungListeView_OnPrepareDC(CMaschinenBelegungListeView* e, CDC* pDC, CPrintInfo* pInfo)
    {
        CScrollView_OnPrepareDC((CScrollView*)e, pDC, pInfo);
    }

    /// <summary>
    /// Begin-printing is forwarded to the base view.
    /// </summary>
    internal static unsafe void CMaschinenBelegungListeView_OnBeginPrinting(CMaschinenBelegungListeView* e, CDC* pDC, CPrintInfo* pInfo)
    {
        CView_OnBeginPrinting((CView*)e, pDC, pInfo);
    }

    /// <summary>
    /// End-printing is forwarded to the base view. The dialog stored in pInfo during preparation is
    /// not touched here.
    /// </summary>
    internal static unsafe void CMaschinenBelegungListeView_OnEndPrinting(CMaschinenBelegungListeView* e, CDC* pDC, CPrintInfo* pInfo)
    {
        CView_OnEndPrinting((CView*)e, pDC, pInfo);
    }

    /// <summary>
    /// Maps a command ID to an index through an int table inside the object. The slot is read at e
    /// + a_nID*4 - 6328, so ID 1600 reads offset 72. A slot value of -1 means the command has no
    /// index and nothing happens; any other value is passed to fvr.
    /// </summary>
    internal static unsafe void CMaschinenBelegungListeView_OnCommandRange(CMaschinenBelegungListeView* e, uint a_nID)
    {
        int commandIndex = *(int*)((int)(a_nID * 4) + (nint)e - 6328);
        if (commandIndex != -1)
        {
            fvr(e, commandIndex);
        }
    }

    /// <summary>
    /// Has no body, so cleaning up an exception leaves it unchanged.
    /// </summary>
    internal static unsafe void CException_Cleanup(CException* e)
    {
    }

    /// <summary>
    /// Destruction is handed straight to the element base destructor.
    /// </summary>
    internal static unsafe void CElementFreePosition_Destruct(CElementFreePosition* e)
    {
        CElementBase_Destruct((CElementBase*)e);
    }

    /// <summary>
    /// Writes nothing to File, leaves lSatzNr unchanged and still reports success, so callers carry
    /// on as if output was produced.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementLeereintrag_Drateria_WriteNcCode(CElementLeereintrag_Drateria* e, CMachine* pMachine, CFile* File, int* lSatzNr, int nIndexVirtuellesElement, [MarshalAs(UnmanagedType.U1)] bool bMitKommentaren)
    {
        return true;
    }

    /// <summary>
    /// Like the empty-entry writer: nothing is written, the record number is unchanged and the
    /// result is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementSyncPunkt_Drateria_WriteNcCode(CElementSyncPunkt_Drateria* e, CMachine* pMachine, CFile* File, int* lSatzNr, int nIndexVirtuellesElement, [MarshalAs(UnmanagedType.U1)] bool bMitKommentaren)
    {
        return true;
    }

    /// <summary>
    /// Reports success without reading the element or the machine. The check methods that follow
    /// work the same way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementAnfahrweg_Drateria_Check(CElementAnfahrweg_Drateria* e, CMachine* pMachine)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementAnschlag_Drateria_Check(CElementAnschlag_Drateria* e, CMachine* pMachine)
    {
        return true;
    }

    /// <summary>
    /// The limit check also passes without reading any data.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementAnschlag_Drateria_CheckLimits(CElementAnschlag_Drateria* e, CMachine* pMachine)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementSpanneinheit_Drateria_Check(CElementSpanneinheit_Drateria* e, CMachine* pMachine)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementWerkzeugwechsel_Drateria_Check(CElementWerkzeugwechsel_Drateria* e, CMachine* pMachine)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CElementKopfschwenken_Drateria_Check(CElementKopfschwenken_Drateria* e, CMachine* pMachine)
    {
        return true;
    }

    /// <summary>
    /// Each of these destructors forwards to the destructor of the class it is cast to, and none
    /// adds teardown of its own.
    /// </summary>
    internal static unsafe void CElementSpanneinheit_Drateria_Destruct(CElementSpanneinheit_Drateria* e)
    {
        CElementSpanneinheit_Destruct((CElementSpanneinheit*)e);
    }

    internal static unsafe void CElementBasisEintrag_Drateria_Destruct(CElementBasisEintrag_Drateria* e)
    {
        CElementBasisEintrag_Destruct((CElementBasisEintrag*)e);
    }

    /// <summary>
    /// Returns whatever iey returns.
    /// </summary>
    internal static unsafe CRuntimeClass* ElementDrateria_GetBaseClass()
    {
        return iey();
    }

    internal static unsafe void CElementKopfschwenken_Drateria_Destruct(CElementKopfschwenken_Drateria* e)
    {
        CElementKopfschwenken_Destruct((CElementKopfschwenken*)e);
    }

    internal static unsafe void CElementAnfahrweg_Drateria_Destruct(CElementAnfahrweg_Drateria* e)
    {
        CElementAnfahrweg_Destruct((CElementAnfahrweg*)e);
    }

    internal static unsafe void CElementSpindeldrehzahl_Drateria_Destruct(CElementSpindeldrehzahl_Drateria* e)
    {
        // Both spindle-speed destructors skip any intermediate destructor and go straight to
        // CElementBase_Destruct.
        CElementBase_Destruct((CElementBase*)e);
    }

    internal static unsafe void CElementSpindeldrehzahl_Destruct(CElementSpindeldrehzahl* e)
    {
        CElementBase_Destruct((CElementBase*)e);
    }

    internal static unsafe void CElementAnschlag_Drateria_Destruct(CElementAnschlag_Drateria* e)
    {
        CElementAnschlag_Destruct((CElementAnschlag*)e);
    }

    /// <summary>
    /// Uses channels 1 and 3 of the channel array, whose data pointer is at +76 and count at +80.
    /// Entries are 216 bytes apart, so channel 1 is at +216 and channel 3 at +648.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CNcProgram_Drateria_RunToSyncPoint(CNcProgram_Drateria* e, CWorkGroupArray* oWorkgroupToChannelArray)
    {
        // A count of 1 or less throws before channel 1 is used. The next check requires at least
        // four channels for channel 3.
        if (1 >= *(int*)((nint)e + 80))
        {
            AfxThrowInvalidArgException();
        }
        CVirtualNcChannel* channel1 = (CVirtualNcChannel*)(*(int*)((nint)e + 76) + 216);
        if (3 >= *(int*)((nint)e + 80))
        {
            AfxThrowInvalidArgException();
        }
        CVirtualNcChannel* channel3 = (CVirtualNcChannel*)(*(int*)((nint)e + 76) + 648);
        // Each pass advances workgroup 1 (+20, so entries are 20 bytes) with fyl and workgroup 3
        // (+60) with fye. A false from either returns false and leaves both channels unchanged.
        // The loop ends only once both channels have the byte at +24 set.
        while (true)
        {
            // The workgroup count at +8 is checked again on every pass, before each entry is used.
            if (1 >= *(int*)((nint)oWorkgroupToChannelArray + 8))
            {
                AfxThrowInvalidArgException();
            }
            if (!fyl(e, (CWorkGroup*)(*(int*)((nint)oWorkgroupToChannelArray + 4) + 20)))
            {
                return false;
            }
            if (3 >= *(int*)((nint)oWorkgroupToChannelArray + 8))
            {
                AfxThrowInvalidArgException();
            }
            if (!fye(e, (CWorkGroup*)(*(int*)((nint)oWorkgroupToChannelArray + 4) + 60)))
            {
                return false;
            }
            if (*(byte*)((nint)channel1 + 24) != 0 && *(byte*)((nint)channel3 + 24) != 0)
            {
                break;
            }
        }
        // Once both channels are at the sync point, each one gets ieb with its own channel number.
        // The int at +32 moves to +28, +32 becomes -1 and the byte at +24 is cleared, so the next
        // call's loop needs that byte set again.
        ieb((CNcSyncPunkte*)((nint)channel1 + 44), 1, bNeu: false);
        *(int*)((nint)channel1 + 28) = *(int*)((nint)channel1 + 32);
        *(int*)((nint)channel1 + 32) = -1;
        *(byte*)((nint)channel1 + 24) = 0;
        ieb((CNcSyncPunkte*)((nint)channel3 + 44), 3, bNeu: false);
        *(int*)((nint)channel3 + 28) = *(int*)((nint)channel3 + 32);
        *(int*)((nint)channel3 + 32) = -1;
        *(byte*)((nint)channel3 + 24) = 0;
        return true;
    }

    internal static unsafe void CElementSyncPunkt_Drateria_Destruct(CElementSyncPunkt_Drateria* e)
    {
        CElementBase_Destruct((CElementBase*)e);
    }

    internal static unsafe void CElementSyncPunkt_Destruct(CElementSyncPunkt* e)
    {
        CElementBase_Destruct((CElementBase*)e);
    }

    internal static unsafe void CElementWerkzeugwechsel_Drateria_Destruct(CElementWerkzeugwechsel_Drateria* e)
    {
        CElementWerkzeugwechsel_Destruct((CElementWerkzeugwechsel*)e);
    }

    internal static unsafe void CElementFreePosition_Drateria_Destruct(CElementFreePosition_Drateria* e)
    {
        CElementBase_Destruct((CElementBase*)e);
    }

    /// <summary>
    /// Keeps only the node pointer, as a 4-byte value. _Plist is not stored.
    /// </summary>
    internal static unsafe std.ly* AnschlagListIterator_Construct(std.ly* @this, std.ko* _Pnode, std.ku* _Plist)
    {
        *(int*)@this = (int)_Pnode;
        return @this;
    }

    /// <summary>
    /// Appends at an index equal to the current count at +8. Example: with a count of 3 the index
    /// is 3, the size becomes 4, and the slot is at data + 288 for 96-byte elements. A negative
    /// count throws.
    /// </summary>
    internal static unsafe int DatenAnschlagArray_Add(DatenAnschlagArray* e, CDatenAnschlag* newElement)
    {
        int index = *(int*)((nint)e + 8);
        if (index < 0)
        {
            AfxThrowInvalidArgException();
        }
        // SetSize runs before the slot address is computed because the data pointer at +4 is read
        // only afterwards and may change during resizing.
        DatenAnschlagArray_SetSize(e, index + 1, -1);
        CDatenAnschlag_Assign((CDatenAnschlag*)(index * 96 + *(int*)((nint)e + 4)), newElement);
        return index;
    }

    /// <summary>
    /// Follows the same append pattern with 224-byte elements. Example: index 2 lands at data +
    /// 448.
    /// </summary>
    internal static unsafe int DatenSpanneinheitArray_Add(DatenSpanneinheitArray* e, CDatenSpanneinheit* newElement)
    {
        int index = *(int*)((nint)e + 8);
        if (index < 0)
        {
            AfxThrowInvalidArgException();
        }
        DatenSpanneinheitArray_SetSize(e, index + 1, -1);
        CDatenSpanneinheit_Assign((CDatenSpanneinheit*)(index * 224 + *(int*)((nint)e + 4)), newElement);
        return index;
    }

    /// <summary>
    /// For 0 &lt;= nIndex &lt; count, returns data + nIndex*160, so index 2 gives data + 320. Any
    /// other index throws, and the null return comes after the throw.
    /// </summary>
    internal static unsafe CSpannbock* SpannbockArray_ElementAt(SpannbockArray* e, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)e + 8))
        {
            return (CSpannbock*)(nIndex * 160 + *(int*)((nint)e + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Bit 0 of the int at +24 of the archive selects the direction. Clear means store: the count
    /// is written. Set means load: the count is read and the array is resized to it. Both paths
    /// then pass the data pointer and the count to SerializeElements, so loaded bytes land in the
    /// resized buffer.
    /// </summary>
    internal static unsafe void BereichArray_Serialize(BereichArray* e, CArchive* ar)
    {
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            CArchive_WriteCount(ar, (uint)(*(int*)((nint)e + 8)));
        }
        else
        {
            uint count = CArchive_ReadCount(ar);
            BereichArray_SetSize(e, (int)count, -1);
        }
        BereichArray_SerializeElements(ar, (BEREICH*)(*(int*)((nint)e + 4)), *(int*)((nint)e + 8));
    }

    /// <summary>
    /// A negative index throws. An index at or past the count grows the array to nIndex + 1 before
    /// assignment. Example: with a count of 2 and nIndex 5, the size becomes 6 and the element is
    /// written at data + 480.
    /// </summary>
    internal static unsafe void DatenAnschlagArray_SetAtGrow(DatenAnschlagArray* e, int nIndex, CDatenAnschlag* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }
        if (nIndex >= *(int*)((nint)e + 8))
        {
            DatenAnschlagArray_SetSize(e, nIndex + 1, -1);
        }
        CDatenAnschlag_Assign((CDatenAnschlag*)(nIndex * 96 + *(int*)((nint)e + 4)), newElement);
    }

    /// <summary>
    /// Uses the same bounds rule as SpannbockArray_ElementAt with 216-byte entries. Index 1 returns
    /// data + 216.
    /// </summary>
    internal static unsafe CVirtualNcChannel* VirtualNcChannelArray_ElementAt(VirtualNcChannelArray* e, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)e + 8))
        {
            return (CVirtualNcChannel*)(nIndex * 216 + *(int*)((nint)e + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Copies 16-byte elements as raw bytes in chunks of at most 134217727 elements. The largest
    /// chunk is then 2147483632 bytes, which still fits in a signed int.
    /// </summary>
    internal static unsafe void BereichArray_SerializeElements(CArchive* ar, BEREICH* pElements, int nCount)
    {
        // A null buffer is accepted only when nCount is 0, in which case neither branch transfers
        // anything.
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint remainingToWrite = (uint)nCount;
            BEREICH* source = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    int chunk;
                    // Example: 300000000 elements are written as chunks of 134217727, 134217727
                    // and 31564546.
                    if (remainingToWrite >= 134217727)
                    {
                        chunk = 134217727;
                    }
                    else
                    {
                        chunk = (int)remainingToWrite;
                    }
                    uint chunkCount = (uint)chunk;
                    uint byteCount = chunkCount * 16;
                    CArchive_Write(ar, source, byteCount);
                    remainingToWrite -= chunkCount;
                    // The pointer moves on by the bytes just written, so each chunk starts right
                    // after the previous one.
                    source = (BEREICH*)((int)byteCount + (nint)source);
                }
                while (remainingToWrite > 0u);
            }
            return;
        }
        uint remainingToRead = (uint)nCount;
        BEREICH* target = pElements;
        if ((uint)nCount <= 0u)
        {
            return;
        }
        do
        {
            int readChunk;
            if (remainingToRead >= 134217727)
            {
                readChunk = 134217727;
            }
            else
            {
                readChunk = (int)remainingToRead;
            }
            uint readCount = (uint)readChunk;
            uint readBytes = readCount * 16;
            // A short read throws an archive exception with code 3. Chunks read before it stay in
            // the buffer.
            if (CArchive_Read(ar, target, readBytes) != readBytes)
            {
                AfxThrowArchiveException(3, null);
                return;
            }
            remainingToRead -= readCount;
            target = (BEREICH*)((int)readBytes + (nint)target);
        }
        while (remainingToRead > 0u);
    }

    /// <summary>
    /// Has no body, so a refresh on this page changes nothing.
    /// </summary>
    internal static unsafe void CCommonConfigPage_Refresh(CCommonConfigPage* e)
    {
    }

    /// <summary>
    /// Destruction is handed to the property page base.
    /// </summary>
    internal static unsafe void CCommonConfigPage_Destruct(CCommonConfigPage* e)
    {
        CPropertyPage_Destruct((CPropertyPage*)e);
    }

    internal static unsafe CObject* CPageCalcWorkTime_Drateria_CreateObject()
    {
        // This uses the same allocate-and-construct guard, with a 224-byte block and
        // CPageCalcWorkTime_Drateria_Construct as constructor.
        CPageCalcWorkTime_Drateria* e = (CPageCalcWorkTime_Drateria*)@new(224u);
        bool deleting = false;
        try
        {
            if (e == null)
            {
                deleting = true;
                return null;
            }
            CPageCalcWorkTime_Drateria* result = CPageCalcWorkTime_Drateria_Construct(e);
            deleting = true;
            return (CObject*)result;
        }
        finally
        {
            if (!deleting)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteBlock), e);
            }
        }
    }

    /// <summary>
    /// Returns whatever igs returns.
    /// </summary>
    internal static unsafe CRuntimeClass* CPageCalcWorkTime_Drateria_GetBaseClass()
    {
        return igs();
    }

    /// <summary>
    /// Four doubles at +176, +184, +192 and +200 are exchanged with one decimal place, each
    /// followed by a range check. Two check-box ints follow at +208 and +212. Each control ID
    /// belongs to the offset on its own line.
    /// </summary>
    internal static unsafe void CPageCalcWorkTime_Drateria_DoDataExchange(CPageCalcWorkTime_Drateria* e, CDataExchange* pDX)
    {
        DDX_DoubleTextNachkomma1(pDX, 2588, (double*)((nint)e + 176));
        // On save, a value outside 0.0 to 999.9 makes DDV_MinMaxDouble fail the exchange, so later
        // fields are not reached.
        DDV_MinMaxDouble(pDX, (double*)((nint)e + 176), 0.0, 999.9);
        DDX_DoubleTextNachkomma1(pDX, 2587, (double*)((nint)e + 184));
        DDV_MinMaxDouble(pDX, (double*)((nint)e + 184), 0.0, 999.9);
        DDX_DoubleTextNachkomma1(pDX, 2591, (double*)((nint)e + 192));
        DDV_MinMaxDouble(pDX, (double*)((nint)e + 192), 0.0, 999.9);
        DDX_DoubleTextNachkomma1(pDX, 2593, (double*)((nint)e + 200));
        DDV_MinMaxDouble(pDX, (double*)((nint)e + 200), 0.0, 999.9);
        DDX_Check(pDX, 2596, (int*)((nint)e + 208));
        DDX_Check(pDX, 2597, (int*)((nint)e + 212));
    }

    internal static unsafe AFX_MSGMAP* CPageCalcWorkTime_Drateria_GetMessageMap(CPageCalcWorkTime_Drateria* e)
    {
        return CPageCalcWorkTime_Drateria_GetThisMessageMap();
    }

    /// <summary>
    /// OK only refreshes the modified flag and does not call a base OK handler.
    /// </summary>
    internal static unsafe void CPageCalcWorkTime_Drateria_OnOK(CPageCalcWorkTime_Drateria* e)
    {
        CPageCalcWorkTime_Drateria_UpdateModifiedFlag(e);
    }

    internal static unsafe int CPageCalcWorkTime_Drateria_OnKillActive(CPageCalcWorkTime_Drateria* e)
    {
        // The modified flag is updated before CPropertyPage_OnKillActive, whatever
        // CPropertyPage_OnKillActive then returns.
        CPageCalcWorkTime_Drateria_UpdateModifiedFlag(e);
        return CPropertyPage_OnKillActive((CPropertyPage*)e);
    }

    /// <summary>
    /// All six values are captured before CWnd_UpdateData runs, so the comparisons see whatever
    /// CWnd_UpdateData changed.
    /// </summary>
    internal static unsafe void CPageCalcWorkTime_Drateria_UpdateModifiedFlag(CPageCalcWorkTime_Drateria* e)
    {
        int oldCheck1 = *(int*)((nint)e + 208);
        int oldCheck2 = *(int*)((nint)e + 212);
        double oldValue1 = *(double*)((nint)e + 176);
        double oldValue2 = *(double*)((nint)e + 184);
        double oldValue3 = *(double*)((nint)e + 192);
        double oldValue4 = *(double*)((nint)e + 200);
        // Passing 1 moves data from the controls into the fields at +176 to +212, running the DDX
        // and DDV steps of DoDataExchange.
        CWnd_UpdateData((CWnd*)e, 1);
        // A double counts as changed when VergleicheDouble with tolerance 0.001 returns false. Any
        // change sets the byte at +216 to 1. This method never clears it, so the flag stays set
        // across later calls.
        if (!VergleicheDouble(oldValue1, *(double*)((nint)e + 176), 0.001))
        {
            *(byte*)((nint)e + 216) = 1;
        }
        if (!VergleicheDouble(oldValue2, *(double*)((nint)e + 184), 0.001))
        {
            *(byte*)((nint)e + 216) = 1;
        }
        if (!VergleicheDouble(oldValue3, *(double*)((nint)e + 192), 0.001))
        {
            *(byte*)((nint)e + 216) = 1;
        }
        if (!VergleicheDouble(oldValue4, *(double*)((nint)e + 200), 0.001))
        {
            *(byte*)((nint)e + 216) = 1;
        }
        // The check-box states are compared exactly, with no tolerance.
        if (oldCheck1 != *(int*)((nint)e + 208))
        {
            *(byte*)((nint)e + 216) = 1;
        }
        if (oldCheck2 != *(int*)((nint)e + 212))
        {
            *(byte*)((nint)e + 216) = 1;
        }
    }

    /// <summary>
    /// The status is a 16-bit field at 0x30, widened to int on read. SetStatus keeps only the low
    /// 16 bits, so 70000 reads back as 4464.
    /// </summary>
    internal static unsafe int CPLC_Daten_Drateria_GetStatus(CPLC_Daten_Drateria* e)
    {
        return *(short*)((nint)e + 0x30);
    }

    internal static unsafe void CPLC_Daten_Drateria_SetStatus(CPLC_Daten_Drateria* e, int nStatus)
    {
        *(short*)((nint)e + 0x30) = (short)nStatus;
    }

    /// <summary>
    /// The state is a separate 16-bit field at 2640, distinct from the status.
    /// </summary>
    internal static unsafe int CPLC_Daten_Drateria_GetState(CPLC_Daten_Drateria* e)
    {
        return *(short*)((nint)e + 2640);
    }

    /// <summary>
    /// The counter is stored as a double at 2624 and the cast truncates toward zero. Example: 12.9
    /// gives 12 and -3.7 gives -3.
    /// </summary>
    internal static unsafe int CPLC_Daten_Drateria_GetCounter(CPLC_Daten_Drateria* e)
    {
        return (int)(*(double*)((nint)e + 2624));
    }

    internal static unsafe CObject* CPLC_Daten_Drateria_CreateObject()
    {
        // This uses the same allocate-and-construct guard, with a 0xF38-byte block and
        // CPLC_Daten_Drateria_Construct as constructor.
        CPLC_Daten_Drateria* ptr = (CPLC_Daten_Drateria*)@new(0xF38u);
        bool deleting = false;
        try
        {
            if (ptr == null)
            {
                deleting = true;
                return null;
            }
            CPLC_Daten_Drateria* result = CPLC_Daten_Drateria_Construct(ptr);
            deleting = true;
            return (CObject*)result;
        }
        finally
        {
            if (!deleting)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteBlock), ptr);
            }
        }
    }

    /// <summary>
    /// Returns whatever igx returns.
    /// </summary>
    internal static unsafe CRuntimeClass* CPLC_Daten_Drateria_GetBaseClass()
    {
        return igx();
    }

    /// <summary>
    /// Destruction is handed to the typed array underneath.
    /// </summary>
    internal static unsafe void CErrorEntryArray_Destruct(CErrorEntryArray* e)
    {
        ErrorEntryArray_Destruct((ErrorEntryArray*)e);
    }

    /// <summary>
    /// While hzs on the global machine manager is true, no signal counts as pending. Otherwise the
    /// result is true when either byte +0x38 or +0x39 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CPLC_Daten_Drateria_IsSignalPending(CPLC_Daten_Drateria* e)
    {
        if (hzs(pGlobalMachineManager))
        {
            return false;
        }
        if (*(byte*)((nint)e + 0x38) == 0 && *(byte*)((nint)e + 0x39) == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same gate as IsSignalPending but reads only +0x38, so a signal on +0x39 alone
    /// counts there and not here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CPLC_Daten_Drateria_IsFirstSignalPending(CPLC_Daten_Drateria* e)
    {
        return !hzs(pGlobalMachineManager) && *(byte*)((nint)e + 0x38) != 0;
    }

    internal static unsafe void CPLC_Daten_Drateria_DeleteTexts(CPLC_Daten_Drateria* e)
    {
        // Each single text pointer at +2648 and +2644 is checked for null, then destroyed and
        // freed.
        ATL.CStringT* text = (ATL.CStringT*)(*(int*)((nint)e + 2648));
        if (text != null)
        {
            CStringT_Destroy(text);
            @delete((void*)text);
        }
        if (*(int*)((nint)e + 2644) != 0)
        {
            CStringT_Destroy((ATL.CStringT*)(*(int*)((nint)e + 2644)));
            @delete((void*)(*(int*)((nint)e + 2644)));
        }
        // The table holds 4 rows of 101 pointers from +872, which is 404 slots or 1616 bytes
        // ending at +2488. Null slots are skipped; every other slot is cleaned with CStringT_Destroy
        // and then freed.
        CPLC_Daten_Drateria* row = (CPLC_Daten_Drateria*)((nint)e + 872);
        uint rows = 4u;
        do
        {
            CPLC_Daten_Drateria* entry = row;
            for (uint column = 101u; column > 0; column--)
            {
                ATL.CStringT* item = (ATL.CStringT*)(*(int*)entry);
                if (item != null)
                {
                    CStringT_Destroy(item);
                    @delete((void*)item);
                }
                // The walk moves in 4-byte steps, so the end of one row is the start of the next
                // and row = entry continues it.
                entry = (CPLC_Daten_Drateria*)((nint)entry + 4);
            }
            row = entry;
            rows--;
        }
        while (rows > 0);
    }

    /// <summary>
    /// Indexes 0 to 3 clear the 16-bit mask at +36, +38, +40 or +42. Any other index changes
    /// nothing.
    /// </summary>
    internal static unsafe void CPLC_Daten_Drateria_ResetClampMask(CPLC_Daten_Drateria* e, int nClampMaskIndex)
    {
        switch (nClampMaskIndex)
        {
            case 0:
                *(short*)((nint)e + 36) = 0;
                break;
            case 1:
                *(short*)((nint)e + 38) = 0;
                break;
            case 2:
                *(short*)((nint)e + 40) = 0;
                break;
            case 3:
                *(short*)((nint)e + 42) = 0;
                break;
        }
    }

    /// <summary>
    /// Uses the same index-to-offset mapping as ResetClampMask. An unknown index returns 0, which
    /// looks the same as a cleared mask.
    /// </summary>
    internal static unsafe int CPLC_Daten_Drateria_GetClampMask(CPLC_Daten_Drateria* e, int nClampMaskIndex)
    {
        int result = 0;
        switch (nClampMaskIndex)
        {
            case 0:
                result = *(short*)((nint)e + 36);
                break;
            case 1:
                result = *(short*)((nint)e + 38);
                break;
            case 2:
                result = *(short*)((nint)e + 40);
                break;
            case 3:
                result = *(short*)((nint)e + 42);
                break;
        }
        return result;
    }

    /// <summary>
    /// Indexes 0 to 7 read the double at +2496 + 8*nIndex, so index 3 reads +2520. Any other index
    /// yields 0.0.
    /// </summary>
    internal static unsafe double CPLC_Daten_Drateria_GetPositionValue(CPLC_Daten_Drateria* e, int nIndex)
    {
        return nIndex switch
        {
            0 => *(double*)((nint)e + 2496),
            1 => *(double*)((nint)e + 2504),
            2 => *(double*)((nint)e + 2512),
            3 => *(double*)((nint)e + 2520),
            4 => *(double*)((nint)e + 2528),
            5 => *(double*)((nint)e + 2536),
            6 => *(double*)((nint)e + 2544),
            7 => *(double*)((nint)e + 2552),
            _ => 0.0,
        };
    }

    /// <summary>
    /// Fills all eight slots read by GetPositionValue, in the same index order, with fixed values.
    /// </summary>
    internal static unsafe void CPLC_Daten_Drateria_SetDefaultPositionValues(CPLC_Daten_Drateria* e)
    {
        *(double*)((nint)e + 2496) = 187.58;
        *(double*)((nint)e + 2504) = 1334.58;
        *(double*)((nint)e + 2512) = 1980.91;
        *(double*)((nint)e + 2520) = 2415.59;
        *(double*)((nint)e + 2528) = 2985.18;
        *(double*)((nint)e + 2536) = 4803.46;
        *(double*)((nint)e + 2544) = 5295.1;
        *(double*)((nint)e + 2552) = 5617.8;
    }

    /// <summary>
    /// Uses the same direction bit and count handling as BereichArray_Serialize.
    /// </summary>
    internal static unsafe void ErrorEntryArray_Serialize(ErrorEntryArray* e, CArchive* ar)
    {
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            CArchive_WriteCount(ar, (uint)(*(int*)((nint)e + 8)));
        }
        else
        {
            uint count = CArchive_ReadCount(ar);
            ErrorEntryArray_SetSize(e, (int)count, -1);
        }
        ErrorEntryArray_SerializeElements(ar, (CErrorEntry*)(*(int*)((nint)e + 4)), *(int*)((nint)e + 8));
    }

    /// <summary>
    /// Does the same chunked raw transfer as BereichArray_SerializeElements, but with 64-byte
    /// elements. The chunk limit is 33554431, so the largest chunk is 2147483584 bytes.
    /// </summary>
    internal static unsafe void ErrorEntryArray_SerializeElements(CArchive* ar, CErrorEntry* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint remainingToWrite = (uint)nCount;
            CErrorEntry* source = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    int chunk;
                    if (remainingToWrite >= 33554431)
                    {
                        chunk = 33554431;
                    }
                    else
                    {
                        chunk = (int)remainingToWrite;
                    }
                    uint chunkCount = (uint)chunk;
                    uint byteCount = chunkCount * 64;
                    CArchive_Write(ar, source, byteCount);
                    remainingToWrite -= chunkCount;
                    source = (CErrorEntry*)((int)byteCount + (nint)source);
                }
                while (remainingToWrite > 0u);
            }
            return;
        }
        uint remainingToRead = (uint)nCount;
        CErrorEntry* target = pElements;
        if ((uint)nCount <= 0u)
        {
            return;
        }
        do
        {
            int readChunk;
            if (remainingToRead >= 33554431)
            {
                readChunk = 33554431;
            }
            else
            {
                readChunk = (int)remainingToRead;
            }
            uint readCount = (uint)readChunk;
            uint readBytes = readCount * 64;
            if (CArchive_Read(ar, target, readBytes) != readBytes)
            {
                AfxThrowArchiveException(3, null);
                return;
            }
            remainingToRead -= readCount;
            target = (CErrorEntry*)((int)readBytes + (nint)target);
        }
        while (remainingToRead > 0u);
    }

    /// <summary>
    /// Returns ido, the same base class reported by the list view.
    /// </summary>
    internal static unsafe CRuntimeClass* CServiceView_GetBaseClass()
    {
        return ido();
    }

    /// <summary>
    /// Has no body, so UpdateData on this view moves no data.
    /// </summary>
    internal static unsafe void CServiceView_DoDataExchange(CServiceView* e, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CServiceView_GetMessageMap(CServiceView* e)
    {
        return CServiceView_GetThisMessageMap();
    }

    /// <summary>
    /// Destroying the lock object releases it through CSingleLock_Unlock.
    /// </summary>
    internal static unsafe void CSingleLock_Destruct(CSingleLock* e)
    {
        CSingleLock_Unlock(e);
    }

    /// <summary>
    /// Reports success without touching the object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_Initialize(CTaskCoordination_Drateria* e)
    {
        return true;
    }

    /// <summary>
    /// Returns null when the 116-byte allocation fails.
    /// </summary>
    internal static unsafe CObject* CTaskCoordination_Drateria_CreateObject()
    {
        // This uses the same allocate-and-construct guard, with a 116-byte block and
        // CTaskCoordination_Drateria_Construct as constructor.
        CTaskCoordination_Drateria* e = (CTaskCoordination_Drateria*)@new(116u);
        bool deleting = false;
        try
        {
            if (e == null)
            {
                deleting = true;
                return null;
            }
            CTaskCoordination_Drateria* result = CTaskCoordination_Drateria_Construct(e);
            deleting = true;
            return (CObject*)result;
        }
        finally
        {
            if (!deleting)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteBlock), e);
            }
        }
    }

    internal static unsafe CRuntimeClass* CTaskCoordination_Drateria_GetBaseClass()
    {
        // Returns whatever iif returns.
        return iif();
    }

    /// <summary>
    /// Stores the flag at +80 as 0 or 1 and reports success. GetFlag reads the same byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_SetFlag(CTaskCoordination_Drateria* e, [MarshalAs(UnmanagedType.U1)] bool bFlag)
    {
        *(byte*)((nint)e + 80) = (bFlag ? ((byte)1) : ((byte)0));
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_GetFlag(CTaskCoordination_Drateria* e)
    {
        return *(byte*)((nint)e + 80) != 0;
    }

    /// <summary>
    /// Treats this object as the single-work-area base and returns that base's result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_StartTask(CTaskCoordination_Drateria* e, CNcProgram* pNcProgram, eTaskOrder TaskOrder)
    {
        return CTaskCoordination_SingleWorkArea_StartTask((CTaskCoordination_SingleWorkArea*)e, pNcProgram, TaskOrder);
    }

    /// <summary>
    /// Sets the state at +24 to 5, the value SendPlcRequest tests to choose its path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_StartProgram(CTaskCoordination_Drateria* e)
    {
        *(int*)((nint)e + 24) = 5;
        // Both calls go to the same object obtained from CGlobalMachineManager_GetMachine with -1,
        // first with 4 and then with 3, with the other arguments unchanged.
        ihw(*(int*)((nint)CGlobalMachineManager_GetMachine(pGlobalMachineManager, -1) + 44), 4, 2, (EMachineWorkArea)0);
        ihw(*(int*)((nint)CGlobalMachineManager_GetMachine(pGlobalMachineManager, -1) + 44), 3, 2, (EMachineWorkArea)0);
        return true;
    }

    /// <summary>
    /// Sets the state to 6 and does nothing else, so a later SendPlcRequest takes its other path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_StopProgram(CTaskCoordination_Drateria* e)
    {
        *(int*)((nint)e + 24) = 6;
        return true;
    }

    /// <summary>
    /// This stores the load direction and the place number from CToolPlace_GetPlaceNumber, then
    /// sets the step at +28 to 26. It always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_RequestToolChange(CTaskCoordination_Drateria* e, [MarshalAs(UnmanagedType.U1)] bool bLoad, CToolData* pToolData)
    {
        *(byte*)((nint)e + 81) = (bLoad ? ((byte)1) : ((byte)0));
        *(int*)((nint)e + 84) = CToolPlace_GetPlaceNumber((CToolPlace*)((nint)pToolData + 4));
        *(int*)((nint)e + 28) = 26;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_SendPlcRequest(CTaskCoordination_Drateria* e, CPLC_Daten_Drateria* PLC_Daten)
    {
        // State 5, set by StartProgram, selects the first path: the PLC field at +2658 is set, the
        // step becomes 9, and no message is posted. Any other state sets +2666, makes the step 6,
        // and posts to the window returned by CGlobalMachineManager_GetWindowHandle. Both paths
        // return true.
        if (*(int*)((nint)e + 24) == 5)
        {
            *(short*)((nint)PLC_Daten + 2658) = 1;
            *(int*)((nint)e + 28) = 9;
            return true;
        }
        *(short*)((nint)PLC_Daten + 2666) = 1;
        *(int*)((nint)e + 28) = 6;
        PostMessageA(CGlobalMachineManager_GetWindowHandle(pGlobalMachineManager), 1058u, 0u, 33244);
        return true;
    }

    /// <summary>
    /// Clears the PLC field at +2666 that SendPlcRequest sets on its non-5 path. If +2658 is 0 or
    /// this object's byte at +13 is nonzero, a message is posted and the step resets to 0.
    /// Otherwise the step at +28 stays as it was. Example: after a state-5 request, +2658 is 1, so
    /// with +13 zero the step stays 9.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CTaskCoordination_Drateria_FinishPlcRequest(CTaskCoordination_Drateria* e, CPLC_Daten_Drateria* PLC_Daten)
    {
        *(short*)((nint)PLC_Daten + 2666) = 0;
        if (*(short*)((nint)PLC_Daten + 2658) == 0 || *(byte*)((nint)e + 13) != 0)
        {
            // The message number matches the one SendPlcRequest posts; only the last argument
            // differs.
            PostMessageA(CGlobalMachineManager_GetWindowHandle(pGlobalMachineManager), 1058u, 0u, 33252);
            *(int*)((nint)e + 28) = 0;
        }
        return true;
    }
}

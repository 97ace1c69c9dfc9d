internal partial class Module1 {
    /// <summary>
    /// Placement form of delete that releases nothing; the storage belongs to whoever supplied the
    /// placement address.
    /// </summary>
    internal static unsafe void delete(void* p, void* place) {
    }
    /// <summary>
    /// An HRESULT equal to E_OUTOFMEMORY becomes an MFC memory exception. Any other value,
    /// including a success code, is raised as an OLE exception carrying hr, so callers should pass
    /// only failure codes.
    /// </summary>
    internal static void AtlThrowImpl(int hr) {
        if (hr == unchecked((System.Int32)0x8007000Eu)) {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }
    /// <summary>
    /// The array keeps its element count at offset 8 and its data pointer at offset 4, and elements
    /// are 4-byte pointers. For index 2 and data at 0x1000, the slot address is 0x1008. Any index
    /// below 0 or at or past the count throws instead of returning.
    /// </summary>
    internal static unsafe CObject** CObArray_ElementAt(CObArray* e, int nIndex) {
        if ((nIndex >= 0) && (nIndex < *(int*)((uint)e + 8)))
            return (CObject**)(nIndex * 4 + *(int*)((uint)e + 4));
        AfxThrowInvalidArgException();
        return null;
    }
    internal static unsafe void CObject_Destruct(CObject* e) {
    }
    /// <summary>
    /// Frees a block from NewBlock. CContourClamp_Drateria_CreateObject passes it as the unwind
    /// deleter when construction throws.
    /// </summary>
    internal static unsafe void DeleteBlock(void* p) {
        delete(p);
    }
    internal static unsafe void* NewBlock(uint nSize) {
        return @new(nSize);
    }
    /// <summary>
    /// Hands DynamicAtexitDestructor to _atexit_m so that it runs during process exit.
    /// </summary>
    internal static unsafe void RegisterDynamicAtexitDestructor() {
        _atexit_m((delegate*<void>)&DynamicAtexitDestructor);
    }
    /// <summary>
    /// The _variant_t is cleared in place as a VARIANT. The HRESULT from VariantClear is not
    /// checked here.
    /// </summary>
    internal static unsafe void _variant_t_Destruct(_variant_t* e) {
        VariantClear((tagVARIANT*)e);
    }
    internal static unsafe void CVektorArray_Destruct(CVektorArray* e) {
        VektorArray_Destruct((VektorArray*)e);
    }
    internal static unsafe void CKollQaderArray_Destruct(CKollQaderArray* e) {
        KollQaderArray_Destruct((KollQaderArray*)e);
    }
    internal static unsafe void eko(av* e) {
        CObArray_Destruct((CObArray*)e);
    }
    /// <summary>
    /// The string at offset 4 is assigned before the VARIANT at offset 8 is copied. If VariantCopy
    /// fails, _com_issue_error raises it after the target's string has already changed, so a failed
    /// assignment can leave a half-updated object. Returns the target so that assignments can be
    /// chained.
    /// </summary>
    internal static unsafe CStoerkonturVariable* CStoerkonturVariable_Assign(CStoerkonturVariable* e, CStoerkonturVariable* StoerkonturVariable) {
        System.Int32 hr;
        CStringT_Assign((ATL.CStringT*)((uint)e + 4), (ATL.CStringT*)((uint)StoerkonturVariable + 4));
        hr = VariantCopy((tagVARIANT*)((uint)e + 8), (tagVARIANT*)((uint)StoerkonturVariable + 8));
        if (hr < 0) {
            _com_issue_error(hr);
        }
        return e;
    }
    internal static unsafe void CToolPlaceArray_Destruct(CToolPlaceArray* e) {
        ToolPlaceArray_Destruct((ToolPlaceArray*)e);
    }
    internal static unsafe void CTringleArray_Destruct(CTringleArray* e) {
        TringleArray_Destruct((TringleArray*)e);
    }
    internal static unsafe void CToolPlace_Destruct(CToolPlace* e) {
    }
    /// <summary>
    /// The object is torn down as a VektorArray, so its layout begins with one.
    /// </summary>
    internal static unsafe void CVectorArrayWithType_Destruct(CVectorArrayWithType* e) {
        VektorArray_Destruct((VektorArray*)e);
    }
    internal static unsafe void CMagazinePlaceMainDataArray_Destruct(CMagazinePlaceMainDataArray* e) {
        MagazinePlaceMainDataArray_Destruct((MagazinePlaceMainDataArray*)e);
    }
    internal static unsafe void ema(ay* e) {
        CObArray_Destruct((CObArray*)e);
    }
    internal static unsafe void emd(az* e) {
        CObArray_Destruct((CObArray*)e);
    }
    /// <summary>
    /// Replaces the contents by copying the DoubleArray. DoubleArray_Copy skips the copy when both
    /// pointers are the same.
    /// </summary>
    internal static unsafe CClampPositionArray* CClampPositionArray_Assign(CClampPositionArray* e, CClampPositionArray* rClampPositionArray) {
        DoubleArray_Copy((DoubleArray*)e, (DoubleArray*)rClampPositionArray);
        return e;
    }
    internal static unsafe void CClampPositionArray_Destruct(CClampPositionArray* e) {
        DoubleArray_Destruct((DoubleArray*)e);
    }
    internal static unsafe void CProfileDataDrateria_Destruct(CProfileDataDrateria* e) {
        CProfilDaten_Destruct((CProfilDaten*)e);
    }
    internal static unsafe void PROFIL_KENNDATEN_MACHINING_CENTER_Destruct(PROFIL_KENNDATEN_MACHINING_CENTER* e) {
    }
    internal static unsafe void CProfileDataPbs_Destruct(CProfileDataPbs* e) {
        CProfilDaten_Destruct((CProfilDaten*)e);
    }
    internal static unsafe void CProfileDataPbz_Destruct(CProfileDataPbz* e) {
        CProfilDaten_Destruct((CProfilDaten*)e);
    }
    internal static unsafe void CProfileDataAF500_Destruct(CProfileDataAF500* e) {
        CProfilDaten_Destruct((CProfilDaten*)e);
    }
    internal static unsafe void PROFIL_KENNDATEN_AS100_Destruct(PROFIL_KENNDATEN_AS100* e) {
    }
    /// <summary>
    /// Three strings at offsets 4, 8 and 12 are assigned through CStringT_Assign. The three doubles
    /// at 16, 24 and 32 are copied as plain values.
    /// </summary>
    internal static unsafe CCamArticle* CCamArticle_Assign(CCamArticle* e, CCamArticle* CamArticle) {
        CStringT_Assign((ATL.CStringT*)((uint)e + 4), (ATL.CStringT*)((uint)CamArticle + 4));
        CStringT_Assign((ATL.CStringT*)((uint)e + 8), (ATL.CStringT*)((uint)CamArticle + 8));
        CStringT_Assign((ATL.CStringT*)((uint)e + 12), (ATL.CStringT*)((uint)CamArticle + 12));
        *(double*)((uint)e + 16) = *(double*)((uint)CamArticle + 16);
        *(double*)((uint)e + 24) = *(double*)((uint)CamArticle + 24);
        *(double*)((uint)e + 32) = *(double*)((uint)CamArticle + 32);
        return e;
    }
    internal static unsafe void CCamElementPointer_Destruct(CCamElementPointer* e) {
    }
    /// <summary>
    /// Only the string at offset 8 is destroyed; nothing else in the object is touched.
    /// </summary>
    internal static unsafe void CCoordinateSystemIdentifer_Destruct(CCoordinateSystemIdentifer* e) {
        CStringT_Destroy((ATL.CStringT*)((uint)e + 8));
    }
    /// <summary>
    /// Three arrays sit at offsets 4, 24 and 44. Each is resized to the source's count (offset 8)
    /// and then filled from the source's data pointer (offset 4). A shared array is skipped on its
    /// own, so assigning an object to itself changes nothing.
    /// </summary>
    internal static unsafe CPresetting* CPresetting_Assign(CPresetting* e, CPresetting* Presetting) {
        ClampPresettingArray* srcClamps = (ClampPresettingArray*)((uint)Presetting + 4);
        ClampPresettingArray* dstClamps = (ClampPresettingArray*)((uint)e + 4);
        if (dstClamps != srcClamps) {
            // SetSize runs before the copy so the destination buffer holds exactly the source
            // count. Passing -1 as the grow argument keeps the array's current growth setting.
            ClampPresettingArray_SetSize(dstClamps, *(int*)((uint)srcClamps + 8), -1);
            ClampPresettingArray_CopyElements((CClampPresetting*)*(int*)((uint)dstClamps + 4), (CClampPresetting*)*(int*)((uint)srcClamps + 4), *(int*)((uint)srcClamps + 8));
        }
        MachiningSettingArray* srcMachinings = (MachiningSettingArray*)((uint)Presetting + 24);
        MachiningSettingArray* dstMachinings = (MachiningSettingArray*)((uint)e + 24);
        if (dstMachinings != srcMachinings) {
            MachiningSettingArray_SetSize(dstMachinings, *(int*)((uint)srcMachinings + 8), -1);
            // Machining settings are 96 bytes each and are copied one by one with
            // CMachiningSetting_Assign rather than as raw bytes.
            MachiningSettingArray_CopyElements((CMachiningSetting*)*(int*)((uint)dstMachinings + 4), (CMachiningSetting*)*(int*)((uint)srcMachinings + 4), *(int*)((uint)srcMachinings + 8));
        }
        // Vectors are 32 bytes each and are copied with CVektor_Assign in
        // VektorArray_CopyElements.
        VektorArray* srcVectors = (VektorArray*)((uint)Presetting + 44);
        VektorArray* dstVectors = (VektorArray*)((uint)e + 44);
        if (dstVectors != srcVectors) {
            VektorArray_SetSize(dstVectors, *(int*)((uint)srcVectors + 8), -1);
            VektorArray_CopyElements((CVektor*)*(int*)((uint)dstVectors + 4), (CVektor*)*(int*)((uint)srcVectors + 4), *(int*)((uint)srcVectors + 8));
        }
        return e;
    }
    internal static unsafe void CClampPresetting_Array_Destruct(CClampPresetting_Array* e) {
        ClampPresettingArray_Destruct((ClampPresettingArray*)e);
    }
    internal static unsafe void CMachining_Array_Destruct(CMachining_Array* e) {
        MachiningSettingArray_Destruct((MachiningSettingArray*)e);
    }
    internal static unsafe void CCurve_Destruct(CCurve* e) {
        esf((dr*)e);
    }
    /// <summary>
    /// Three CCamVector members, 104 bytes apart at offsets 0, 104 and 208, are assigned in order.
    /// </summary>
    internal static unsafe CGeoArcElement* CGeoArcElement_Assign(CGeoArcElement* e, CGeoArcElement* GeoArcElement) {
        CCamVector_Assign((CCamVector*)e, (CCamVector*)GeoArcElement);
        CCamVector_Assign((CCamVector*)((uint)e + 104), (CCamVector*)((uint)GeoArcElement + 104));
        CCamVector_Assign((CCamVector*)((uint)e + 208), (CCamVector*)((uint)GeoArcElement + 208));
        return e;
    }
    /// <summary>
    /// The line element has two CCamVector members, at offsets 0 and 104.
    /// </summary>
    internal static unsafe CGeoLineElement* CGeoLineElement_Assign(CGeoLineElement* e, CGeoLineElement* GeoLineElement) {
        CCamVector_Assign((CCamVector*)e, (CCamVector*)GeoLineElement);
        CCamVector_Assign((CCamVector*)((uint)e + 104), (CCamVector*)((uint)GeoLineElement + 104));
        return e;
    }
    /// <summary>
    /// The kind field at offset 8 is copied first, and the switch runs on the copied value. Kind 1
    /// copies the arc element at offset 16, and kind 2 copies the line element at offset 328. Any
    /// other kind copies only the field itself, leaving both payloads as they were.
    /// </summary>
    internal static unsafe CGeoCurveElement* CGeoCurveElement_Assign(CGeoCurveElement* e, CGeoCurveElement* GeoCurveElement) {
        switch (*(int*)((uint)e + 8) = *(int*)((uint)GeoCurveElement + 8)) {
        case 1:
            CGeoArcElement_Assign((CGeoArcElement*)((uint)e + 16), (CGeoArcElement*)((uint)GeoCurveElement + 16));
            break;
        case 2:
            CGeoLineElement_Assign((CGeoLineElement*)((uint)e + 328), (CGeoLineElement*)((uint)GeoCurveElement + 328));
            break;
        }
        return e;
    }
    /// <summary>
    /// Four strings at offsets 0, 4, 16 and 20 are assigned as strings. The int at 8, the single
    /// byte at 12 and the int at 24 are copied directly.
    /// </summary>
    internal static unsafe COldMacroData* COldMacroData_Assign(COldMacroData* e, COldMacroData* OldMacroData) {
        CStringT_Assign((ATL.CStringT*)e, (ATL.CStringT*)OldMacroData);
        CStringT_Assign((ATL.CStringT*)((uint)e + 4), (ATL.CStringT*)((uint)OldMacroData + 4));
        *(int*)((uint)e + 8) = *(int*)((uint)OldMacroData + 8);
        *(byte*)((uint)e + 12) = *(byte*)((uint)OldMacroData + 12);
        CStringT_Assign((ATL.CStringT*)((uint)e + 16), (ATL.CStringT*)((uint)OldMacroData + 16));
        CStringT_Assign((ATL.CStringT*)((uint)e + 20), (ATL.CStringT*)((uint)OldMacroData + 20));
        *(int*)((uint)e + 24) = *(int*)((uint)OldMacroData + 24);
        return e;
    }
    internal static unsafe void CShiftCut_Destruct(CShiftCut* e) {
    }
    internal static unsafe void CPresetting_Array_Destruct(CPresetting_Array* e) {
        PresettingArray_Destruct((PresettingArray*)e);
    }
    /// <summary>
    /// The head pointer and the size at offset 4 are zeroed before AllocateListHeadNode runs, so
    /// the list is empty if allocation fails. The sentinel node it returns is then stored as the
    /// head.
    /// </summary>
    internal static unsafe CCamSurfaces* CCamSurfaces_Construct(CCamSurfaces* e) {
        *(int*)e = 0;
        *(int*)((uint)e + 4) = 0;
        *(int*)e = (int)AllocateListHeadNode((std.bx*)e);
        return e;
    }
    /// <summary>
    /// Releases the handles stored in the dialog's slots between offsets 152 and 240 through one
    /// OCX control, and then zeroes slots afterwards.
    /// </summary>
    internal static unsafe void CAdsOcxDialog_Drateria_ReleaseHandles(CAdsOcxDialog_Drateria* e) {
        // Control 1822 is looked up among the dialog's children and treated as a CAdsOcx.
        CAdsOcx* adsOcx = (CAdsOcx*)CWnd_GetDlgItem((CWnd*)e, 1822);
        // Each nonzero value at these offsets is passed to CAdsOcx_ReleaseHandle on control 1822.
        // If that control isn't found, nothing is released or reset.
        if (adsOcx != null) {
            if (*(uint*)((uint)e + 160) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 160));
            if (*(uint*)((uint)e + 156) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 156));
            if (*(uint*)((uint)e + 192) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 192));
            if (*(uint*)((uint)e + 196) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 196));
            if (*(uint*)((uint)e + 204) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 204));
            if (*(uint*)((uint)e + 164) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 164));
            if (*(uint*)((uint)e + 168) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 168));
            if (*(uint*)((uint)e + 172) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 172));
            if (*(uint*)((uint)e + 176) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 176));
            if (*(uint*)((uint)e + 180) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 180));
            if (*(uint*)((uint)e + 184) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 184));
            if (*(uint*)((uint)e + 188) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 188));
            if (*(uint*)((uint)e + 208) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 208));
            if (*(uint*)((uint)e + 212) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 212));
            if (*(uint*)((uint)e + 216) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 216));
            if (*(uint*)((uint)e + 220) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 220));
            if (*(uint*)((uint)e + 224) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 224));
            if (*(uint*)((uint)e + 228) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 228));
            if (*(uint*)((uint)e + 232) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 232));
            if (*(uint*)((uint)e + 236) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 236));
            if (*(uint*)((uint)e + 240) != 0)
                CAdsOcx_ReleaseHandle(adsOcx, *(int*)((uint)e + 240));
            *(int*)((uint)e + 192) = 0;
            *(int*)((uint)e + 196) = 0;
            *(int*)((uint)e + 204) = 0;
            *(int*)((uint)e + 164) = 0;
            *(int*)((uint)e + 168) = 0;
            *(int*)((uint)e + 172) = 0;
            *(int*)((uint)e + 176) = 0;
            *(int*)((uint)e + 180) = 0;
            *(int*)((uint)e + 184) = 0;
            *(int*)((uint)e + 188) = 0;
            *(int*)((uint)e + 208) = 0;
            *(int*)((uint)e + 228) = 0;
            *(int*)((uint)e + 232) = 0;
            *(int*)((uint)e + 236) = 0;
            *(int*)((uint)e + 240) = 0;
            *(int*)((uint)e + 152) = 0;
        }
    }
    /// <summary>
    /// Frees the pointer stored in the first word of the object.
    /// </summary>
    internal static unsafe void eqq(std.bs* e) {
        delete((void*)*(int*)e);
    }
    /// <summary>
    /// Builds an empty list the same way as CCamSurfaces_Construct; the allocator arguments are not
    /// read.
    /// </summary>
    internal static unsafe std.bq* eqr(std.bq* e, std.bv* _Parg, std.bw* _Al) {
        *(int*)e = 0;
        *(int*)((uint)e + 4) = 0;
        *(int*)e = (int)AllocateListHeadNode((std.bx*)e);
        return e;
    }
    /// <summary>
    /// Copies the list's head-node pointer into the caller's iterator i and returns i.
    /// </summary>
    internal static unsafe std.bz* eqt(std.bq* e, std.bz* i) {
        *(uint*)i = *(uint*)e;
        return i;
    }
    internal static unsafe void eqv(std.bx* e, std.ca* _Pnode) {
        delete((void*)_Pnode);
    }
    /// <summary>
    /// Two iterators are equal when they hold the same node pointer.
    /// </summary>
    internal static unsafe System.Boolean eqx(std.ao* e, std.ao* _Right) {
        return *(int*)e == *(int*)_Right;
    }
    /// <summary>
    /// Wraps a node pointer in an iterator; only the node is stored.
    /// </summary>
    internal static unsafe std.ci* erc(std.ci* e, std.ca* _Pnode, std.ce* _Plist) {
        *(uint*)e = (uint)_Pnode;
        return e;
    }
    /// <summary>
    /// Walks the node chain, which is linked through each node's first word, to its end. It then
    /// zeroes the fields at offsets 4 to 16 and releases the block chain at offset 20.
    /// </summary>
    internal static unsafe void erp(cu* e) {
        cu.CNode* cnode;
        cnode = (cu.CNode*)*(int*)((uint)e + 4);
        while (cnode != null) {
            cnode = (cu.CNode*)*(int*)cnode;
        }
        *(int*)((uint)e + 12) = 0;
        *(int*)((uint)e + 16) = 0;
        *(int*)((uint)e + 8) = 0;
        *(int*)((uint)e + 4) = 0;
        // The block at offset 20 goes to CPlex_FreeDataChain and is then cleared, and the counts
        // above are zeroed first.
        CPlex_FreeDataChain(*(int*)((uint)e + 20));
        *(int*)((uint)e + 20) = 0;
    }
    /// <summary>
    /// The destination is resized to the source count with SetSize, and the doubles are then copied
    /// one at a time. Copying an array onto itself does nothing. An empty source leaves an empty
    /// destination without touching either pointer.
    /// </summary>
    internal static unsafe void DoubleArray_Copy(DoubleArray* e, DoubleArray* src) {
        if (e != src) {
            DoubleArray_SetSize(e, *(int*)((uint)src + 8), -1);
            System.Double* dst = (System.Double*)*(int*)((uint)e + 4); System.Double* source = (System.Double*)*(int*)((uint)src + 4); System.Int32 count = *(int*)((uint)src + 8);
            if (count != 0) {
                // A count above zero with either buffer missing throws before any element is
                // written.
                if (dst == null || source == null)
                    AfxThrowInvalidArgException();
                while (count-- > 0)
                    *dst++ = *source++;
            }
        }
    }
    internal static unsafe std.ca* AllocateListNodes(System.UInt32 _Count, std.ca* __unnamed001) {
        void* cnode = null;
        if (_Count != 0) {
            // The cap keeps the 40-byte node allocation inside 32 bits: 0x6666666 * 40 =
            // 4294967280 still fits, while 0x6666667 * 40 = 4294967320 would wrap to a small size.
            // Anything above the cap, or a failed allocation, goes to _Xbad_alloc and returns null; a
            // zero count returns null without allocating.
            if ((_Count > 0x6666666u) || ((cnode = @new(_Count * 40)) == null)) {
                _Xbad_alloc();
                return null;
            }
        }
        return (std.ca*)cnode;
    }
    /// <summary>
    /// __diff is the constant distance from the source to the destination, so only pSrc is advanced
    /// by 32 bytes each step. Each target is found as pSrc plus __diff. Each element goes through
    /// CVektor_Assign rather than a raw byte copy.
    /// </summary>
    internal static unsafe void VektorArray_CopyElements(CVektor* pDest, CVektor* pSrc, int nCount) {
        if (nCount != 0) {
            if (pDest == null || pSrc == null)
                AfxThrowInvalidArgException();
            System.Int32 __diff = (System.Int32)((uint)pDest - (uint)pSrc);
            while (nCount-- > 0) {
                CVektor_Assign((CVektor*)(__diff + (uint)pSrc), pSrc);
                pSrc = (CVektor*)((uint)pSrc + 32);
            }
        }
    }
    /// <summary>
    /// Bit 1 of the archive's mode at offset 24 selects loading; a clear bit means storing. Data
    /// moves in chunks of at most 536870911 ints, so nSize * 4 (at most 0x7FFFFFFC bytes) never
    /// wraps the 32-bit byte count. For example, 600000000 ints go as 536870911 ints and then
    /// 63129089 ints.
    /// </summary>
    internal static unsafe void IntArray_SerializeElements(CArchive* ar, int* pElements, int nCount) {
        System.Int32* p;
        System.UInt32 iCount;
        System.UInt32 nSize;
        // A nonzero count with no buffer throws. A zero count with a null buffer is accepted and
        // transfers nothing.
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((uint)ar + 24) & 1) == 0) {
            for (iCount = (System.UInt32)nCount; iCount > 0; ) {
                nSize = iCount < 536870911 ? iCount : 536870911;
                CArchive_Write(ar, pElements, nSize * 4);
                iCount -= nSize;
                pElements = (int*)((System.Int32)(nSize * 4) + (uint)pElements);
            }
        }
        else {
            for (p = pElements, iCount = (System.UInt32)nCount; iCount > 0; ) {
                nSize = iCount < 536870911 ? iCount : 536870911;
                // A short read raises an archive exception with cause 3. The break stops the loop
                // if that call returns.
                if (CArchive_Read(ar, p, nSize * 4) != nSize * 4) {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                iCount -= nSize;
                p = (int*)((System.Int32)(nSize * 4) + (uint)p);
            }
        }
    }
    /// <summary>
    /// Elements are 16 bytes apart, and only the double at offset 8 of each element is copied. The
    /// first 8 bytes of each destination element are left as they were.
    /// </summary>
    internal static unsafe void ClampPresettingArray_CopyElements(CClampPresetting* pDest, CClampPresetting* pSrc, int nCount) {
        if (nCount != 0) {
            if (pDest == null || pSrc == null)
                AfxThrowInvalidArgException();
            while (nCount-- > 0) {
                *(double*)((uint)pDest + 8) = *(double*)((uint)pSrc + 8);
                pDest = (CClampPresetting*)((uint)pDest + 16);
                pSrc = (CClampPresetting*)((uint)pSrc + 16);
            }
        }
    }
    /// <summary>
    /// Works like VektorArray_CopyElements but with a 96-byte stride.
    /// </summary>
    internal static unsafe void MachiningSettingArray_CopyElements(CMachiningSetting* pDest, CMachiningSetting* pSrc, int nCount) {
        if (nCount != 0) {
            if (pDest == null || pSrc == null)
                AfxThrowInvalidArgException();
            System.Int32 __diff = (System.Int32)((uint)pDest - (uint)pSrc);
            while (nCount-- > 0) {
                CMachiningSetting_Assign((CMachiningSetting*)(__diff + (uint)pSrc), pSrc);
                pSrc = (CMachiningSetting*)((uint)pSrc + 96);
            }
        }
    }
    /// <summary>
    /// Code page 3 is CP_THREAD_ACP, and length -1 makes the source read up to and including its
    /// terminating zero. With a null wcstr, the call only returns the needed character count. A
    /// zero count with a buffer returns 0 without converting.
    /// </summary>
    internal static unsafe int _mbstowcsz(ushort* wcstr, sbyte* mbstr, uint count) {
        System.Int32 result1;
        if ((count == 0) && (wcstr != null))
            return 0;
        result1 = MultiByteToWideChar(3, 0, mbstr, -1, wcstr, (System.Int32)count);
        // A count larger than the buffer raises E_FAIL through AtlThrowImpl.
        if ((wcstr != null) && (result1 > (System.Int32)count))
            AtlThrowImpl(-2147467259);
        // Forces a terminator at the last converted character. For "ab" the result is 3, so index
        // 2 is set to 0.
        if ((result1 > 0) && (wcstr != null))
            *(short*)((uint)wcstr + ((uint)result1 - 1) * 2) = 0;
        return result1;
    }
    /// <summary>
    /// The list's handle is read from offset 4, or null when no list is given, and sent as message
    /// 1026, CBEM_SETIMAGELIST, to the window handle at offset 32. The handle returned by the
    /// control is wrapped with CImageList_FromHandle.
    /// </summary>
    internal static unsafe CImageList* CComboBoxEx_SetImageList(CComboBoxEx* e, CImageList* pImageList) {
        _IMAGELIST* imagelist;
        imagelist = pImageList == null ? null : (_IMAGELIST*)*(int*)((uint)pImageList + 4);
        return CImageList_FromHandle(SendMessageA(*(int*)((uint)e + 32), 1026, 0, imagelist));
    }
    internal static unsafe AFX_MSGMAP* CAufspannPosListCtrl_GetMessageMap(CAufspannPosListCtrl* e) {
        return CAufspannPosListCtrl_GetThisMessageMap();
    }
    /// <summary>
    /// Sets the notification result to 0 and does nothing else.
    /// </summary>
    internal static unsafe void euv(CAufspannPosListCtrl* e, tagNMHDR* pNMHDR, System.Int32* pResult) {
        *pResult = 0;
    }
    /// <summary>
    /// Focus is moved to the list first if another window holds it. The scroll arguments are then
    /// passed on unchanged to hqq.
    /// </summary>
    internal static unsafe void eux(CAufspannPosListCtrl* e, System.UInt32 nSBCode, System.UInt32 nPos, CScrollBar* pScrollBar) {
        if (((void*)CWnd_FromHandle(GetFocus())) != e)
            CWnd_SetFocus((CWnd*)e);
        hqq((CWnd*)e, nSBCode, nPos, pScrollBar);
    }
    internal static unsafe void euy(CAufspannPosListCtrl* e, System.UInt32 nSBCode, System.UInt32 nPos, CScrollBar* pScrollBar) {
        if (((void*)CWnd_FromHandle(GetFocus())) != e)
            CWnd_SetFocus((CWnd*)e);
        hqr((CWnd*)e, nSBCode, nPos, pScrollBar);
    }
    /// <summary>
    /// Leaves the message to the control's default processing.
    /// </summary>
    internal static unsafe void euz(CAufspannPosListCtrl* e, System.UInt32 nFlags, CPoint point) {
        CWnd_Default((CWnd*)e);
    }
    /// <summary>
    /// Calls hqe and then shows the window with show command 1.
    /// </summary>
    internal static unsafe void evb(CAufspannPosListCtrl* e) {
        hqe((CWnd*)e);
        CWnd_ShowWindow((CWnd*)e, 1);
    }
    internal static unsafe AFX_MSGMAP* CAufspannCComboBox_GetMessageMap(CAufspannCComboBox* e) {
        return CAufspannCComboBox_GetThisMessageMap();
    }
    /// <summary>
    /// Message 256 is WM_KEYDOWN. Enter (13) and Escape (27) are dispatched straight to the combo
    /// box and reported as handled by returning 1. Escape also sets the flag at offset 140 to 1.
    /// All other messages go through normal CWnd pretranslation.
    /// </summary>
    internal static unsafe int CAufspannCComboBox_PreTranslateMessage(CAufspannCComboBox* e, tagMSG* pMsg) {
        switch (*(int*)((uint)pMsg + 4)) {
        case 256:
            switch (*(int*)((uint)pMsg + 8)) {
            case 13:
            case 27:
                if (*(int*)((uint)pMsg + 8) == 27)
                    *(int*)((uint)e + 140) = 1;
                TranslateMessage(pMsg);
                DispatchMessageA(pMsg);
                return 1;
            default:
                return CWnd_PreTranslateMessage((CWnd*)e, pMsg);
            }
        default:
            return CWnd_PreTranslateMessage((CWnd*)e, pMsg);
        }
    }
    /// <summary>
    /// Escape sets the flag at offset 140 before giving focus back to the parent window, while
    /// Enter only moves focus. All other characters get default processing.
    /// </summary>
    internal static unsafe void evn(CAufspannCComboBox* e, System.UInt32 nChar, System.UInt32 nRepCnt, System.UInt32 nFlags) {
        switch (nChar) {
        case 27:
            *(int*)((uint)e + 140) = 1;
            CWnd_SetFocus(CWnd_FromHandle(GetParent(*(int*)((uint)e + 32))));
            break;
        case 13:
            CWnd_SetFocus(CWnd_FromHandle(GetParent(*(int*)((uint)e + 32))));
            break;
        default:
            CWnd_Default((CWnd*)e);
            break;
        }
    }
    /// <summary>
    /// Moves focus to the parent of the window handle at offset 32.
    /// </summary>
    internal static unsafe void evp(CAufspannCComboBox* e) {
        CWnd_SetFocus(CWnd_FromHandle(GetParent(*(int*)((uint)e + 32))));
    }
    internal static unsafe AFX_MSGMAP* CAufspannEdit_GetMessageMap(CAufspannEdit* e) {
        return CAufspannEdit_GetThisMessageMap();
    }
    internal static unsafe int CAufspannEdit_PreTranslateMessage(CAufspannEdit* e, tagMSG* pMsg) {
        switch (*(int*)((uint)pMsg + 4)) {
        case 256:
            System.Int32 key = *(int*)((uint)pMsg + 8);
            // Enter, Delete and Escape, and any key while GetKeyState reports Ctrl as held (the
            // high bit; the low bit only tells that it is toggled), are dispatched to the edit
            // itself. This keeps the dialog from acting on them.
            if ((key == 13) || (key == 46) || (key == 27) || (GetKeyState(17) < 0)) {
                TranslateMessage(pMsg);
                DispatchMessageA(pMsg);
                return 1;
            }
            break;
        default:
            break;
        }
        return CWnd_PreTranslateMessage((CWnd*)e, pMsg);
    }
    /// <summary>
    /// Default creation runs first, and -1 from it aborts creation. The parent's font is read with
    /// WM_GETFONT (49) and set on the edit with WM_SETFONT (48) and a redraw. The text comes from
    /// the string at offset 124. The edit then takes focus, selects all text with EM_SETSEL (177)
    /// from 0 to -1, and scrolls the caret into view with EM_SCROLLCARET (183).
    /// </summary>
    internal static unsafe int CAufspannEdit_OnCreate(CAufspannEdit* e, tagCREATESTRUCTA* lpCreateStruct) {
        CFont* pFont; void* font;
        if (CWnd_Default((CWnd*)e) == -1)
            return -1;
        pFont = (CFont*)CGdiObject_FromHandle(SendMessageA(*(int*)((uint)CWnd_FromHandle(GetParent(*(int*)((uint)e + 32))) + 32), 49, 0, 0));
        font = pFont == null ? null : (void*)*(int*)((uint)pFont + 4);
        SendMessageA(*(int*)((uint)e + 32), 48, font, 1);
        CWnd_SetWindowText((CWnd*)e, CStringT_GetString((ATL.CStringT*)((uint)e + 124)));
        CWnd_SetFocus((CWnd*)e);
        SendMessageA(*(int*)((uint)e + 32), 177, 0, -1);
        SendMessageA(*(int*)((uint)e + 32), 183, 0, 0);
        return 0;
    }
    /// <summary>
    /// Binds control IDs 1677 and 1675 to the member windows at offsets 160 and 284.
    /// </summary>
    internal static unsafe void CAufspannpositionDialog_DoDataExchange(CAufspannpositionDialog* e, CDataExchange* pDX) {
        DDX_Control(pDX, 1677, (CWnd*)((uint)e + 160));
        DDX_Control(pDX, 1675, (CWnd*)((uint)e + 284));
    }
    internal static unsafe AFX_MSGMAP* CAufspannpositionDialog_GetMessageMap(CAufspannpositionDialog* e) {
        return CAufspannpositionDialog_GetThisMessageMap();
    }
    internal static unsafe void CStoerkonturVariableArray_Destruct(CStoerkonturVariableArray* e) {
        StoerkonturVariableArray_Destruct((StoerkonturVariableArray*)e);
    }
    /// <summary>
    /// On WM_KEYDOWN with Tab (9) or Enter (13), focus is set again on the window that already has
    /// it. hqf is then called on that window, and called a second time if the first result is not
    /// 1. All messages, these keys included, are then passed on to CDialog pretranslation.
    /// </summary>
    internal static unsafe int CAufspannpositionDialog_PreTranslateMessage(CAufspannpositionDialog* e, tagMSG* pMsg) {
        CWnd* sender;
        switch (*(int*)((uint)pMsg + 4)) {
        case 256:
            switch (*(int*)((uint)pMsg + 8)) {
            case 9:
            case 13:
                sender = CWnd_FromHandle(GetFocus());
                CWnd_SetFocus(sender);
                if (1 != hqf(sender))
                    hqf(sender);
                break;
            }
            break;
        }
        return CDialog_PreTranslateMessage((CDialog*)e, pMsg);
    }
    /// <summary>
    /// ewo, ewp, ewq and ewr each call ewj with their own code, 1 to 4.
    /// </summary>
    internal static unsafe void ewo(CAufspannpositionDialog* e) {
        ewj(e, 1);
    }
    internal static unsafe void ewp(CAufspannpositionDialog* e) {
        ewj(e, 2);
    }
    internal static unsafe void ewq(CAufspannpositionDialog* e) {
        ewj(e, 3);
    }
    internal static unsafe void ewr(CAufspannpositionDialog* e) {
        ewj(e, 4);
    }
    /// <summary>
    /// Uses the same bounds rule as CObArray_ElementAt, with 4-byte ints.
    /// </summary>
    internal static unsafe int* IntArray_ElementAt(IntArray* e, int nIndex) {
        if ((nIndex >= 0) && (nIndex < *(int*)((uint)e + 8)))
            return (System.Int32*)(nIndex * 4 + *(int*)((uint)e + 4));
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Removes nCount ints starting at nIndex by moving the tail down and then lowering the count.
    /// For size 5, index 1 and count 2, nNewSize is 3, the 2 ints from index 3 move to index 1, and
    /// the size becomes 3.
    /// </summary>
    internal static unsafe void IntArray_RemoveAt(IntArray* e, int nIndex, int nCount) {
        System.Int32 nOldSize, nNewSize;
        if ((nIndex >= 0) && (nCount >= 0))
            if ((nNewSize = nIndex + nCount) <= (nOldSize = *(int*)((uint)e + 8)))
                if (nNewSize >= nIndex)
                    if (nNewSize >= nCount) {
                        System.Int32 size = (nOldSize - nNewSize) * 4;
                        if (size != 0) {
                            System.Int32 pData = *(int*)((uint)e + 4);
                            // memmove_s error 12 raises a memory exception. Any other nonzero
                            // error except 80 raises an invalid-argument exception.
                            System.Int32 error = memmove_s((void*)(nIndex * 4 + pData), (System.UInt32)size, (void*)(nNewSize * 4 + pData), (System.UInt32)size);
                            if (error == 12)
                                AfxThrowMemoryException();
                            if ((error != 0) && (error != 80))
                                AfxThrowInvalidArgException();
                        }
                        *(int*)((uint)e + 8) = *(int*)((uint)e + 8) - nCount;
                    }
                    else
                        AfxThrowInvalidArgException();
                else
                    AfxThrowInvalidArgException();
            else
                AfxThrowInvalidArgException();
        else
            AfxThrowInvalidArgException();
    }
    /// <summary>
    /// Uses the same bounds rule as CObArray_ElementAt, with 104-byte elements.
    /// </summary>
    internal static unsafe CMagazinePlaceMainData* MagazinePlaceMainDataArray_ElementAt(MagazinePlaceMainDataArray* e, int nIndex) {
        if ((nIndex >= 0) && (nIndex < *(int*)((uint)e + 8)))
            return (CMagazinePlaceMainData*)(nIndex * 104 + *(int*)((uint)e + 4));
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// When the VARIANT already has type 5 (VT_R8) or 7 (VT_DATE), the double is overwritten and
    /// the type is kept, so a date stays a date. Any other type is cleared first, with failures
    /// raised through _com_issue_error, and the type is set to VT_R8.
    /// </summary>
    internal static unsafe _variant_t* _variant_t_AssignDouble(_variant_t* e, double dblSrc) {
        System.Int32 hr;
        switch (*(ushort*)e) {
        case 5:
            *(double*)((uint)e + 8) = dblSrc;
            break;
        case 7:
            *(double*)((uint)e + 8) = dblSrc;
            break;
        default:
            hr = VariantClear((tagVARIANT*)e);
            if (hr < 0) {
                _com_issue_error(hr);
            }
            *(short*)e = 5;
            *(double*)((uint)e + 8) = dblSrc;
            break;
        }
        return e;
    }
    internal static unsafe CObject* CContourClamp_Drateria_CreateObject() {
        // The object is allocated with 352 bytes. If CContourClamp_Drateria_Construct throws,
        // constructed stays false and the raw block is freed through DeleteBlock, so nothing leaks.
        CContourClamp_Drateria* p = (CContourClamp_Drateria*)@new(352);
        CObject* result;
        bool constructed = false;
        try {
            // A failed allocation yields null without running the constructor.
            result = p != null ? (CObject*)CContourClamp_Drateria_Construct(p) : null;
            constructed = true;
        }
        finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&DeleteBlock, p);
            }
        }
        return result;
    }
    internal static unsafe CRuntimeClass* CContourClamp_Drateria_GetBaseClass() {
        return hsk();
    }
    internal static unsafe void CProfilDaten_pArray_Destruct(CProfilDaten_pArray* e) {
        CObArray_Destruct((CObArray*)e);
    }
    internal static unsafe void CMagazinePlaceIdent_Destruct(CMagazinePlaceIdent* e) {
    }
    internal static unsafe void eyc(bh* e) {
        CObArray_Destruct((CObArray*)e);
    }
    internal static unsafe System.Boolean eyf(std.ic* e, std.ic* _Right) {
        return *(int*)e == *(int*)_Right;
    }
    internal static unsafe std.ih* eyh(std.ih* e, std.ie* _Pnode, std.ig* _Plist) {
        *(uint*)e = (uint)_Pnode;
        return e;
    }
    /// <summary>
    /// A negative index throws. An index at or past the count grows the array to nIndex + 1, so
    /// size 3 with index 5 becomes size 6, and the new slots come from SetSize.
    /// </summary>
    internal static unsafe void StoerkonturVariableArray_SetAtGrow(StoerkonturVariableArray* e, int nIndex, CStoerkonturVariable* newElement) {
        if (nIndex < 0) {
            AfxThrowInvalidArgException();
        }
        if (nIndex >= *(int*)((uint)e + 8)) {
            StoerkonturVariableArray_SetSize(e, nIndex + 1, -1);
        }
        // Elements are 24 bytes apart. Assignment goes through CStoerkonturVariable_Assign so the
        // string and the VARIANT are both copied.
        CStoerkonturVariable_Assign((CStoerkonturVariable*)(nIndex * 24 + *(int*)((uint)e + 4)), newElement);
    }
    internal static unsafe void StoerkonturVariableArray_CopyElements(CStoerkonturVariable* pDest, CStoerkonturVariable* pSrc, int nCount) {
        if (nCount != 0) {
            if (pDest == null || pSrc == null)
                AfxThrowInvalidArgException();
            // Uses the same __diff stepping as VektorArray_CopyElements, with a 24-byte stride and
            // CStoerkonturVariable_Assign per element.
            for (int __diff = (int)((uint)pDest - (uint)pSrc); nCount-- > 0; CStoerkonturVariable_Assign((CStoerkonturVariable*)(__diff + (uint)pSrc), pSrc), pSrc = (CStoerkonturVariable*)((uint)pSrc + 24)) { }
        }
    }
    internal static unsafe CRuntimeClass* eyv() {
        return hsy();
    }
    internal static unsafe void ezi(ba* e) {
        CObArray_Destruct((CObArray*)e);
    }
    /// <summary>
    /// Drops this holder's reference to the shared data and nulls the pointer, so a second call
    /// does nothing. _bstr_t_Free does the same.
    /// </summary>
    internal static unsafe void _bstr_t_Destruct(_bstr_t* e) {
        System.UInt32 wBstrThis;
        if ((wBstrThis = (System.UInt32)(*(int*)e)) != 0U) {
            _bstr_t_Data_t_Release((_bstr_t.Data_t*)wBstrThis);
            *(int*)e = 0;
        }
    }
    internal static unsafe void _bstr_t_Free(_bstr_t* e) {
        System.UInt32 wBstrThis;
        if ((wBstrThis = (System.UInt32)(*(int*)e)) != 0U) {
            _bstr_t_Data_t_Release((_bstr_t.Data_t*)wBstrThis);
            *(int*)e = 0;
        }
    }
    /// <summary>
    /// The reference count at offset 8 is decremented atomically. When it reaches 0, the strings
    /// are freed and the block is deleted. The remaining count is returned.
    /// </summary>
    internal static unsafe uint _bstr_t_Data_t_Release(_bstr_t.Data_t* e) {
        System.UInt32 wRefs;
        if ((wRefs = (System.UInt32)InterlockedDecrement((System.Int32*)((uint)e + 8))) == 0 &&
          e != null) {
            _bstr_t_Data_t_Free(e);
            delete((void*)e);
        }
        return wRefs;
    }
    /// <summary>
    /// The BSTR at offset 0 is released with SysFreeString and the pointer at offset 4 with
    /// DeleteArray. Each is zeroed after release and skipped when already 0.
    /// </summary>
    internal static unsafe void _bstr_t_Data_t_Free(_bstr_t.Data_t* e) {
        System.UInt32 wBstr, wlpstr;
        if ((wBstr = (System.UInt32)(*(int*)e)) != 0U) {
            SysFreeString(wBstr);
            *(int*)e = 0;
        }
        if ((wlpstr = (System.UInt32)(*(int*)((uint)e + 4))) != 0U) {
            DeleteArray(wlpstr);
            *(int*)((uint)e + 4) = 0;
        }
    }
    internal static unsafe void CGeoCurve_Destruct(CGeoCurve* e) {
        ffm((du*)e);
    }
    internal static unsafe void fai(bb* e) {
        CObArray_Destruct((CObArray*)e);
    }
    internal static unsafe void CWandungArray_Destruct(CWandungArray* e) {
        WandungArray_Destruct((WandungArray*)e);
    }
    internal static unsafe void CCamParameterArray_Destruct(CCamParameterArray* e) {
        CamParameterArray_Destruct((CamParameterArray*)e);
    }
}

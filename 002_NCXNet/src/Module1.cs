/*
 * Supplies the low-level helpers for a native class model: constructors, destructors, assignment
 * and copy routines that work through raw pointers and fixed byte offsets. Most destructors
 * forward to a shared array or base destructor after a pointer cast. Some routines range-check
 * first and raise MFC or COM errors on bad input: element accessors, element copy loops, archive
 * serialization and allocators. The _bstr_t helpers share one reference-counted 12-byte block,
 * with the string at offset 0, a second buffer at offset 4 and the count at offset 8. Tree and
 * list helpers work through the head pointer in a container's first field.
 */
using System.Threading;
using MSXML2;

internal partial class Module1
{
	internal unsafe static void delete(void* A_0, void* A_1)
	{
	}

	/// <summary>
	/// Only -2147024882 is raised as a memory exception; every other code goes to
	/// AfxThrowOleException as it is.
	/// </summary>
	internal static void AtlThrowImpl(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal unsafe static CObject** CObArray_ElementAt(CObArray* e, int nIndex)
	{
		// Valid indices are 0 through m_nSize-1. Each slot is 4 bytes, so index 3 lies 12 bytes
		// past m_pData.
		if (nIndex >= 0 && nIndex < e->m_nSize)
		{
			return (CObject**)((int*)e->m_pData + nIndex);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	internal unsafe static void CObject_Destruct(CObject* e)
	{
	}

	internal unsafe static void DeleteBlock(void* p)
	{
		// Releases a block obtained from NewBlock; the two form an allocate/free pair over @new
		// and delete.
		delete(p);
	}

	internal unsafe static void* NewBlock(uint nSize)
	{
		return @new(nSize);
	}

	internal static void dpj()
	{
		// Registers dpk to run when the module exits; dpj itself does no other work.
		_atexit_m(dpk);
	}

	internal unsafe static void _bstr_t_Destruct(_bstr_t* e)
	{
		// The first field holds the Data_t block pointer, or zero when the string is empty.
		uint num = *(uint*)e;
		if (num != 0)
		{
			// Drops one reference, then zeroes the field so a second call does nothing and no
			// freed block can be released twice.
			_bstr_t_Data_t_Release((_bstr_t.Data_t*)num);
			*(int*)e = 0;
		}
	}

	/// <summary>
	/// Has the same effect as _bstr_t_Destruct, and leaves the object empty and reusable
	/// afterwards.
	/// </summary>
	internal unsafe static void _bstr_t_Free(_bstr_t* e)
	{
		uint num = *(uint*)e;
		if (num != 0)
		{
			_bstr_t_Data_t_Release((_bstr_t.Data_t*)num);
			*(int*)e = 0;
		}
	}

	internal unsafe static uint _bstr_t_Data_t_Release(_bstr_t.Data_t* e)
	{
		// The count at offset 8 is decremented atomically, so several threads can release copies
		// at once. Only the call that brings it to 0 frees the block.
		uint num = (uint)Interlocked.Decrement(ref *(int*)((byte*)e + 8));
		if (num == 0 && e != null)
		{
			// Frees both buffers before the 12-byte block itself. Reversing these would read a
			// freed block.
			_bstr_t_Data_t_Free(e);
			delete(e);
		}
		return num;
	}

	internal unsafe static void _bstr_t_Data_t_Free(_bstr_t.Data_t* e)
	{
		// Offset 0 holds the wide string, freed with SysFreeString. Each field is zeroed after
		// freeing, so a repeated call skips it.
		uint num = *(uint*)e;
		if (num != 0)
		{
			SysFreeString(num);
			*(int*)e = 0;
		}
		// Offset 4 holds a separately allocated buffer, freed with DeleteArray when non-zero.
		num = *(uint*)((byte*)e + 4);
		if (num != 0)
		{
			DeleteArray(num);
			*(int*)((byte*)e + 4) = 0;
		}
	}

	internal unsafe static void _variant_t_Destruct(_variant_t* e)
	{
		// VariantClear releases whatever the variant owns, such as a string or an interface,
		// according to its type tag.
		VariantClear((tagVARIANT*)e);
	}

	internal unsafe static void CVektorArray_Destruct(CVektorArray* e)
	{
		VektorArray_Destruct((VektorArray*)e);
	}

	internal unsafe static void CKollQaderArray_Destruct(CKollQaderArray* e)
	{
		ecs((eo*)e);
	}

	internal unsafe static void dql(cd* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal unsafe static void CToolPlaceArray_Destruct(CToolPlaceArray* e)
	{
		ecu((eq*)e);
	}

	internal unsafe static void CTringleArray_Destruct(CTringleArray* e)
	{
		ecv((er*)e);
	}

	internal unsafe static void CToolPlace_Destruct(CToolPlace* e)
	{
	}

	internal unsafe static void CVectorArrayWithType_Destruct(CVectorArrayWithType* e)
	{
		VektorArray_Destruct((VektorArray*)e);
	}

	internal unsafe static void CMagazinePlaceMainDataArray_Destruct(CMagazinePlaceMainDataArray* e)
	{
		ecz((ev*)e);
	}

	internal unsafe static void drq(cj* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal unsafe static void drt(ck* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal unsafe static void CClampPositionArray_Destruct(CClampPositionArray* e)
	{
		edc((ey*)e);
	}

	internal unsafe static void CProfileDataDrateria_Destruct(CProfileDataDrateria* e)
	{
		CProfilDaten_Destruct((CProfilDaten*)e);
	}

	internal unsafe static void PROFIL_KENNDATEN_MACHINING_CENTER_Destruct(PROFIL_KENNDATEN_MACHINING_CENTER* e)
	{
	}

	internal unsafe static void CProfileDataPbs_Destruct(CProfileDataPbs* e)
	{
		CProfilDaten_Destruct((CProfilDaten*)e);
	}

	internal unsafe static void CProfileDataPbz_Destruct(CProfileDataPbz* e)
	{
		CProfilDaten_Destruct((CProfilDaten*)e);
	}

	internal unsafe static void CProfileDataAF500_Destruct(CProfileDataAF500* e)
	{
		CProfilDaten_Destruct((CProfilDaten*)e);
	}

	internal unsafe static void PROFIL_KENNDATEN_AS100_Destruct(PROFIL_KENNDATEN_AS100* e)
	{
	}

	internal unsafe static CCamArticle* CCamArticle_CopyConstruct(CCamArticle* e, CCamArticle* CamArticle)
	{
		// The target is raw memory, so each string is copy-constructed, not assigned. The three
		// doubles are copied plainly.
		CStringT_CopyConstruct((ATL.CStringT*)&e->m_strGeoFileName, (ATL.CStringT*)&CamArticle->m_strGeoFileName);
		CStringT_CopyConstruct((ATL.CStringT*)&e->m_strAddParamFileName, (ATL.CStringT*)&CamArticle->m_strAddParamFileName);
		CStringT_CopyConstruct((ATL.CStringT*)&e->m_strForExport, (ATL.CStringT*)&CamArticle->m_strForExport);
		e->m_dLengthForProeductionNumber = CamArticle->m_dLengthForProeductionNumber;
		e->m_dDurchmesserOuter = CamArticle->m_dDurchmesserOuter;
		e->m_dDurchmesserInner = CamArticle->m_dDurchmesserInner;
		return e;
	}

	internal unsafe static void CCamElementPointer_Destruct(CCamElementPointer* e)
	{
	}

	internal unsafe static void CCoordinateSystemIdentifer_Destruct(CCoordinateSystemIdentifer* e)
	{
		CStringT_Destroy((ATL.CStringT*)&e->m_strNotation);
	}

	internal unsafe static void CoordinateSystemPtrArray_Destruct(CoordinateSystemPtrArray* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal unsafe static CPresetting* CPresetting_Assign(CPresetting* e, CPresetting* Presetting)
	{
		// Each of the three arrays is compared by address first. On self-assignment the resize and
		// copy are skipped, so no array copies onto itself.
		ClampPresettingArray* ptr = (ClampPresettingArray*)&Presetting->m_ClampPresetting_Array;
		ClampPresettingArray* ptr2 = (ClampPresettingArray*)&e->m_ClampPresetting_Array;
		if (ptr2 != ptr)
		{
			// SetSize makes the target exactly as long as the source before the copy. The -1 keeps
			// the array's current growth setting.
			ClampPresettingArray_SetSize(ptr2, ptr->m_nSize, -1);
			CopyElements(ptr2->m_pData, ptr->m_pData, ptr->m_nSize);
		}
		MachiningSettingArray* ptr3 = (MachiningSettingArray*)&Presetting->m_Machining_Array;
		MachiningSettingArray* ptr4 = (MachiningSettingArray*)&e->m_Machining_Array;
		if (ptr4 != ptr3)
		{
			MachiningSettingArray_SetSize(ptr4, ptr3->m_nSize, -1);
			CopyElements(ptr4->m_pData, ptr3->m_pData, ptr3->m_nSize);
		}
		VektorArray* ptr5 = (VektorArray*)&Presetting->m_Profile;
		VektorArray* ptr6 = (VektorArray*)&e->m_Profile;
		if (ptr6 != ptr5)
		{
			VektorArray_SetSize(ptr6, ptr5->m_nSize, -1);
			CopyElements(ptr6->m_pData, ptr5->m_pData, ptr5->m_nSize);
		}
		return e;
	}

	internal unsafe static void CClampPresetting_Array_Destruct(CClampPresetting_Array* e)
	{
		ClampPresettingArray_Destruct((ClampPresettingArray*)e);
	}

	internal unsafe static void CMachining_Array_Destruct(CMachining_Array* e)
	{
		MachiningSettingArray_Destruct((MachiningSettingArray*)e);
	}

	internal unsafe static void CCurve_Destruct(CCurve* e)
	{
		edo((fk*)e);
	}

	internal unsafe static CGeoArcElement* CGeoArcElement_Assign(CGeoArcElement* e, CGeoArcElement* GeoArcElement)
	{
		CCamVector_Assign((CCamVector*)e, (CCamVector*)GeoArcElement);
		CCamVector_Assign((CCamVector*)&e->m_StartPosition, (CCamVector*)&GeoArcElement->m_StartPosition);
		CCamVector_Assign((CCamVector*)&e->m_CenterPosition, (CCamVector*)&GeoArcElement->m_CenterPosition);
		return e;
	}

	internal unsafe static CGeoLineElement* CGeoLineElement_Assign(CGeoLineElement* e, CGeoLineElement* GeoLineElement)
	{
		CCamVector_Assign((CCamVector*)e, (CCamVector*)GeoLineElement);
		CCamVector_Assign((CCamVector*)&e->m_StartPosition, (CCamVector*)&GeoLineElement->m_StartPosition);
		return e;
	}

	internal unsafe static CGeoCurveElement* CGeoCurveElement_Assign(CGeoCurveElement* e, CGeoCurveElement* GeoCurveElement)
	{
		// The type is copied first because it decides which member is copied. Type 1 copies the
		// arc and type 2 the line. Any other type copies only the type value.
		e->m_nGeoElementType = GeoCurveElement->m_nGeoElementType;
		switch (e->m_nGeoElementType)
		{
		case 1:
			CGeoArcElement_Assign(&e->m_ArcElement, &GeoCurveElement->m_ArcElement);
			break;
		case 2:
		{
			CGeoLineElement* source = &GeoCurveElement->m_LineElement;
			CGeoLineElement* target = &e->m_LineElement;
			// Does the same two assignments as CGeoLineElement_Assign, written out here.
			CCamVector_Assign((CCamVector*)target, (CCamVector*)source);
			CCamVector_Assign((CCamVector*)&target->m_StartPosition, (CCamVector*)&source->m_StartPosition);
			break;
		}
		}
		return e;
	}

	internal unsafe static void CGeoCurve_Destruct(CGeoCurve* e)
	{
		GeoCurveElementArray_Destruct((GeoCurveElementArray*)e);
	}

	internal unsafe static void dwf(cm* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal unsafe static void CCamParameterArray_Destruct(CCamParameterArray* e)
	{
		CamParameterArray_Destruct((CamParameterArray*)e);
	}

	internal unsafe static void dwv(cn* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal unsafe static COldMacroData* COldMacroData_CopyConstruct(COldMacroData* e, COldMacroData* OldMacroData)
	{
		CStringT_CopyConstruct((ATL.CStringT*)&e->strSubPath, (ATL.CStringT*)&OldMacroData->strSubPath);
		CStringT_CopyConstruct((ATL.CStringT*)&e->NCFileName, (ATL.CStringT*)&OldMacroData->NCFileName);
		e->lCentertyp = OldMacroData->lCentertyp;
		e->bShowCenterIDRange = OldMacroData->bShowCenterIDRange;
		CStringT_CopyConstruct((ATL.CStringT*)&e->strPRGPath, (ATL.CStringT*)&OldMacroData->strPRGPath);
		CStringT_CopyConstruct((ATL.CStringT*)&e->strConfigFilePath, (ATL.CStringT*)&OldMacroData->strConfigFilePath);
		e->nInnerOuterShift = OldMacroData->nInnerOuterShift;
		return e;
	}

	internal unsafe static void CShiftCut_Destruct(CShiftCut* e)
	{
	}

	internal unsafe static void CPresetting_Array_Destruct(CPresetting_Array* e)
	{
		PresettingArray_Destruct((PresettingArray*)e);
	}

	/// <summary>
	/// The head pointer and size are zeroed before AllocateHeadNode runs, so the container is
	/// consistent if allocating the head node fails.
	/// </summary>
	internal unsafe static CCamSurfaces* CCamSurfaces_Construct(CCamSurfaces* e)
	{
		*(int*)e = 0;
		// The count is zeroed together with the head pointer, so the container reports itself
		// empty from the start.
		e->m_nAnzahlFlaeche = 0;
		*(int*)e = AllocateHeadNode((std.dl*)e);
		return e;
	}

	internal unsafe static void CStabPtrArray_Destruct(CStabPtrArray* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal unsafe static void ARRAY_SPANNBOCKLISTE_Destruct(ARRAY_SPANNBOCKLISTE* e)
	{
		edu((fs*)e);
	}

	internal unsafe static void CProfilePresetting_Array_Destruct(CProfilePresetting_Array* e)
	{
		ProfilePresettingArray_Destruct((ProfilePresettingArray*)e);
	}

	internal unsafe static void CBarLink_Array_Destruct(CBarLink_Array* e)
	{
		BarLinkArray_Destruct((BarLinkArray*)e);
	}

	internal unsafe static CXml_Exception* CXml_Exception_CopyConstruct(CXml_Exception* e, CXml_Exception* Xml_Exception)
	{
		CStringT_CopyConstruct((ATL.CStringT*)&e->m_strFilename, (ATL.CStringT*)&Xml_Exception->m_strFilename);
		CStringT_CopyConstruct((ATL.CStringT*)&e->m_strModulNameAndError, (ATL.CStringT*)&Xml_Exception->m_strModulNameAndError);
		e->m_nLine = Xml_Exception->m_nLine;
		return e;
	}

	internal unsafe static void CXmlBarOffset_Destruct(CXmlBarOffset* e)
	{
		CXml_Base_Destruct((CXml_Base*)e);
	}

	internal unsafe static void CXmlVector_Destruct(CXmlVector* e)
	{
	}

	internal unsafe static CCamSurfaces* CCamSurfaces_Assign(CCamSurfaces* e, CCamSurfaces* CamSurfaces)
	{
		SurfaceList_Assign((std.cz*)e, (std.cz*)CamSurfaces);
		return e;
	}

	internal unsafe static void CAdsOcxDialog_Hs100_ReleaseNotification(CAdsOcxDialog_Hs100* e)
	{
		// Fetches dialog item 1822. If that control is missing, the handle and the active flag are
		// left as they were.
		CAdsOcx* adsOcx = (CAdsOcx*)CWnd_GetDlgItem((CWnd*)e, 1822);
		if (adsOcx != null)
		{
			int num = e->m_hAdsNotification;
			// A zero handle means no notification is registered, so nothing is released.
			if (num != 0)
			{
				CAdsOcx_ReleaseHandle(adsOcx, num);
			}
			// Both fields are cleared after a release, so a second call makes no second release.
			e->m_hAdsNotification = 0;
			e->m_bAdsNotificationActive = false;
		}
	}

	internal unsafe static std.cq* ConstructTree(std.cq* e)
	{
		*(int*)e = 0;
		// An empty tree is a head node with size 0. Every constructor here zeroes the fields
		// before AllocateHeadNode fills in the head pointer.
		e->_Mysize = 0;
		*(int*)e = AllocateHeadNode((std.dq*)e);
		return e;
	}

	internal unsafe static void eau(std.dc* e)
	{
		delete(e->_Myptr);
	}

	internal unsafe static void eav(std.dd* e)
	{
		delete(e->_Myptr);
	}

	internal unsafe static void FreeHeadNode(std.de* e)
	{
		delete(e->_Myptr);
	}

	internal unsafe static std.cz* ConstructList(std.cz* e, std.dj* _Parg, std.dk* _Al)
	{
		*(int*)e = 0;
		e->_Mysize = 0;
		*(int*)e = AllocateHeadNode((std.dl*)e);
		return e;
	}

	internal unsafe static std.da* ConstructTree(std.da* e, std.dj* _Parg, std.dm* _Al)
	{
		*(int*)e = 0;
		e->_Mysize = 0;
		*(int*)e = AllocateHeadNode((std.dq*)e);
		return e;
	}

	internal unsafe static std.dn* End(std.da* e, std.dn* p)
	{
		*(int*)p = *(int*)e;
		return p;
	}

	internal unsafe static std.ds* End(std.db* e, std.ds* p)
	{
		*(int*)p = *(int*)e;
		return p;
	}

	internal unsafe static bool IteratorEquals(std.bz* e, std.bz* _Right)
	{
		// Two iterators are equal when they hold the same node pointer.
		return *(int*)e == *(int*)_Right;
	}

	internal unsafe static bool IteratorEquals(std.ca* e, std.ca* _Right)
	{
		return *(int*)e == *(int*)_Right;
	}

	internal unsafe static std.dz* End(std.cz* e, std.dz* p)
	{
		*(int*)p = *(int*)e;
		return p;
	}

	internal unsafe static void FreeNode(std.dl* e, std.eb* _Pnode)
	{
		delete(_Pnode);
	}

	internal unsafe static std.de* ConstructList(std.de* e, std.dj* unused, std.dr* _Al)
	{
		*(int*)e = 0;
		e->_Mysize = 0;
		*(int*)e = AllocateHeadNode((std.du*)e);
		return e;
	}

	internal unsafe static bool IteratorEquals(std.cc* e, std.cc* _Right)
	{
		return *(int*)e == *(int*)_Right;
	}

	internal unsafe static void EraseSubtree(std.da* e, std.dp* _Rootnode)
	{
		std.dp* ptr = _Rootnode;
		// A nonzero byte at offset 13 of a node ends the walk, so such a node is never freed here.
		if (*((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				// The right subtree is freed by recursion. The other branch, reached through the
				// node's first pointer field, is followed in the loop, so recursion depth grows
				// only with right links.
				EraseSubtree(e, _Rootnode->_Right);
				// The next node is read before the current one is deleted; reading it afterwards
				// would touch freed memory.
				ptr = (std.dp*)*(int*)ptr;
				std.dv* sheredArrysOfAlreadyPassedContours = &_Rootnode->_Myval.second.sheredArrysOfAlreadyPassedContours;
				// Each node's string payload is destroyed before the node is freed, otherwise its
				// buffer would leak.
				CStringT_Destroy((ATL.CStringT*)sheredArrysOfAlreadyPassedContours);
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*((byte*)ptr + 13) == 0);
		}
	}

	internal unsafe static std.dw* ConstructIterator(std.dw* e, std.dp* _Pnode, std.ec* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}

	internal unsafe static std.dy* ConstructIterator(std.dy* e, std.dt* _Pnode, std.ed* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}

	internal unsafe static std.el* ConstructIterator(std.el* e, std.eb* _Pnode, std.ee* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}

	internal unsafe static void RemoveAllNodes(eu* e)
	{
		eu.CNode* left = e->_Head._Left;
		if (left != null)
		{
			do
			{
				left = ((eu.CNode*)left)->forward;
			}
			while (left != null);
		}
		// All counters, the head link and the stack position are reset. Then CPlex_FreeDataChain
		// releases the whole block chain at once, not node by node.
		e->m_size = 0U;
		e->m_uStackTop = 0;
		e->m_uStackSize = 0;
		e->_Head._Left = null;
		CPlex_FreeDataChain(e->m_pStack);
		e->m_pStack = null;
	}

	internal unsafe static int TeilabschnittArray_GetSize(TeilabschnittArray* e)
	{
		return e->m_nSize;
	}

	/// <summary>
	/// Writes the element count when storing, or reads it and resizes the array before loading, so
	/// SerializeElements always sees a buffer of m_nSize elements.
	/// </summary>
	internal unsafe static void BarLinkArray_Serialize(BarLinkArray* e, CArchive* ar)
	{
		// Bit 0 of the int at offset 6 of the archive picks the direction: clear stores, set
		// loads. The same test is used by SerializeElements.
		if ((*((int*)ar + 6) & 1) == 0)
		{
			CArchive_WriteCount(ar, (uint)e->m_nSize);
		}
		else
		{
			BarLinkArray_SetSize(e, (int)CArchive_ReadCount(ar), -1);
		}
		SerializeElements(ar, (CBarLink*)e->m_pData, e->m_nSize);
	}

	/// <summary>
	/// Node allocators: the count limit is 0xFFFFFFFF / element size (40 bytes here), which
	/// prevents the multiply from wrapping. An oversized count or a failed allocation ends in
	/// _Xbad_alloc.
	/// </summary>
	internal unsafe static std.eb* AllocateNodes(uint _Count, std.eb* hint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// 107374182 is the largest count whose product with 40 fits in 32 bits.
			if (_Count <= 107374182)
			{
				ptr = @new(_Count * 40u);
			}
			// A null pointer here means either the count was over the limit or @new failed; both
			// end in _Xbad_alloc. A count of 0 returns null without an error.
			if (ptr == null)
			{
				_Xbad_alloc();
				return null;
			}
		}
		return (std.eb*)ptr;
	}

	internal unsafe static std.dp* AllocateNodes(uint _Count, std.dp* hint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// 153391689 × 28 = 4294967292, the largest multiple of 28 that fits in a uint.
			if (_Count <= 153391689)
			{
				ptr = @new(_Count * 28u);
			}
			if (ptr == null)
			{
				_Xbad_alloc();
				return null;
			}
		}
		return (std.dp*)ptr;
	}

	internal unsafe static std.dt* AllocateNodes(uint _Count, std.dt* hint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// 178956970 × 24 = 4294967280, so the multiply cannot wrap.
			if (_Count <= 178956970)
			{
				ptr = @new(_Count * 24u);
			}
			if (ptr == null)
			{
				_Xbad_alloc();
				return null;
			}
		}
		return (std.dt*)ptr;
	}

	internal unsafe static void CopyElements(CVektor* pDest, CVektor* pSrc, int nCount)
	{
		// A count of 0 returns at once, even with null pointers. Otherwise both pointers must be
		// non-null.
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			// The byte distance from source to destination is worked out once. Each destination
			// element is then addressed as the current source plus that distance while only pSrc
			// advances.
			long num = (byte*)pDest - (byte*)pSrc;
			do
			{
				nCount--;
				// Each element goes through CVektor_Assign, not a raw copy, so the element type's
				// own assignment rules apply.
				CVektor_Assign((CVektor*)((byte*)pSrc + num), pSrc);
				pSrc++;
			}
			while (nCount != 0);
		}
	}

	internal unsafe static void SerializeElements(CArchive* ar, int* pElements, int nCount)
	{
		// A null buffer is accepted only when there are no elements to process.
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*((int*)ar + 6) & 1) == 0)
		{
			uint num2 = (uint)nCount;
			while (num2 > 0)
			{
				// At most 536870911 elements are written per call, because 536870911 × 4 =
				// 2147483644 still fits in a signed 32-bit length.
				uint num = (num2 >= 536870911) ? 536870911u : num2;
				CArchive_Write(ar, pElements, num * 4);
				num2 -= num;
				pElements += num;
			}
			return;
		}
		uint num3 = (uint)nCount;
		while (num3 > 0)
		{
			uint num5 = (num3 >= 536870911) ? 536870911u : num3;
			uint num6 = num5 * 4;
			// A short read raises an archive exception with code 3, so a truncated archive never
			// leaves a partly filled buffer unreported.
			if (CArchive_Read(ar, pElements, num6) != num6)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num3 -= num5;
			pElements += num5;
		}
	}

	internal unsafe static void ProdTableItemArray_SetAtGrow(ProdTableItemArray* e, int nIndex, CProdTableItem* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		// Writing past the end grows the array first. For example, with size 2 and index 5 the
		// size becomes 6.
		if (nIndex >= e->m_nSize)
		{
			ProdTableItemArray_SetSize(e, nIndex + 1, -1);
		}
		CProdTableItem* ptr = e->m_pData + nIndex;
		// The string is copy-constructed into the slot, and the production number is copied
		// plainly.
		CStringT_CopyConstruct((ATL.CStringT*)&ptr->strCamFileName, (ATL.CStringT*)&newElement->strCamFileName);
		ptr->lProduction_number = newElement->lProduction_number;
	}

	internal unsafe static void CopyElements(CClampPresetting* pDest, CClampPresetting* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			do
			{
				nCount--;
				// Only m_dClampPosition is copied for each element.
				pDest->m_dClampPosition = pSrc->m_dClampPosition;
				pDest++;
				pSrc++;
			}
			while (nCount != 0);
		}
	}

	internal unsafe static void CopyElements(CMachiningSetting* pDest, CMachiningSetting* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			// Uses the same fixed-offset addressing as the CVektor overload, with
			// CMachiningSetting_Assign doing each element.
			long num = (byte*)pDest - (byte*)pSrc;
			do
			{
				nCount--;
				CMachiningSetting_Assign((CMachiningSetting*)((byte*)pSrc + num), pSrc);
				pSrc++;
			}
			while (nCount != 0);
		}
	}

	internal unsafe static void SerializeElements(CArchive* ar, CBarLink* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*((int*)ar + 6) & 1) == 0)
		{
			uint num2 = (uint)nCount;
			while (num2 > 0)
			{
				// Each chunk holds 64-byte elements, so 33554431 × 64 = 2147483584 keeps the byte
				// count under the signed 32-bit limit.
				uint num3 = (num2 >= 33554431) ? 33554431u : num2;
				uint num4 = num3 * 64;
				CArchive_Write(ar, pElements, num4);
				num2 -= num3;
				pElements += num3;
			}
			return;
		}
		uint num5 = (uint)nCount;
		while (num5 > 0)
		{
			uint num = (num5 >= 33554431) ? 33554431u : num5;
			uint num7 = num * 64;
			// Every chunk must be read in full; any shortfall raises the archive exception and
			// stops.
			if (CArchive_Read(ar, pElements, num7) != num7)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num5 -= num;
			pElements += num;
		}
	}

	internal unsafe static void FreeNode(std.da* e, std.dp* _Newnode)
	{
		// Destroys the node's string payload before freeing it, which is the same per-node
		// teardown EraseSubtree does.
		std.dv* sheredArrysOfAlreadyPassedContours = &_Newnode->_Myval.second.sheredArrysOfAlreadyPassedContours;
		CStringT_Destroy((ATL.CStringT*)sheredArrysOfAlreadyPassedContours);
		delete(_Newnode);
	}

	internal unsafe static void CSingleLock_Destruct(CSingleLock* e)
	{
		// The lock is released when the object is destroyed.
		CSingleLock_Unlock(e);
	}

	internal unsafe static CRuntimeClass* ehi()
	{
		return ghx();
	}

	internal unsafe static bool ehn(CTaskCoordination_Hs100* e)
	{
		// Sets the selected tool production number to 5 and always reports success.
		e->m_nSelectedToolProductionNr = 5;
		return true;
	}

	internal unsafe static bool eho(CTaskCoordination_Hs100* e, bool bLoad, CToolData* pToolData)
	{
		return true;
	}

	internal unsafe static bool ehp(CTaskCoordination_Hs100* e, bool bFlag)
	{
		// A true flag leaves m_bAnular untouched and returns false. A false flag clears m_bAnular
		// and returns true.
		if (bFlag)
		{
			return false;
		}
		e->m_bAnular = false;
		return true;
	}

	internal unsafe static bool ehq(CTaskCoordination_Hs100* e)
	{
		return true;
	}

	internal unsafe static bool ehr(CTaskCoordination_Hs100* e)
	{
		// Returns the flag that ehp clears.
		return e->m_bAnular;
	}

	internal unsafe static CRuntimeClass* eig()
	{
		return gim();
	}

	internal unsafe static bool CToolStockManager_Hs100_GetToolTypes(CToolStockManager_Hs100* e, int a_nWorkUnit, CUIntArray* a_anToolTypes)
	{
		bool result = true;
		// Appends the tool types for the work unit at the end of the array, keeping what is
		// already there. Unit 2 adds five entries. An unknown unit adds nothing and returns false.
		switch (a_nWorkUnit)
		{
		case 0:
			CUIntArray_SetAtGrow(a_anToolTypes, a_anToolTypes->m_nSize, 2u);
			break;
		case 1:
			CUIntArray_SetAtGrow(a_anToolTypes, a_anToolTypes->m_nSize, 4u);
			break;
		case 2:
			CUIntArray_SetAtGrow(a_anToolTypes, a_anToolTypes->m_nSize, 2u);
			CUIntArray_SetAtGrow(a_anToolTypes, a_anToolTypes->m_nSize, 6u);
			CUIntArray_SetAtGrow(a_anToolTypes, a_anToolTypes->m_nSize, 7u);
			CUIntArray_SetAtGrow(a_anToolTypes, a_anToolTypes->m_nSize, 4u);
			CUIntArray_SetAtGrow(a_anToolTypes, a_anToolTypes->m_nSize, 10u);
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	internal unsafe static _bstr_t* _bstr_t_Construct(_bstr_t* e, ushort* s)
	{
		// Allocates the 12-byte shared block: string pointer, second buffer and reference count.
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)@new(12u);
		bool flag = false;
		_bstr_t.Data_t* ptr2;
		try
		{
			if (ptr != null)
			{
				*(int*)((byte*)ptr + 4) = 0;
				*(int*)((byte*)ptr + 8) = 1;
				ushort* num = SysAllocString(s);
				*(int*)ptr = (int)num;
				// A null result from a non-null source is an allocation failure. A null source
				// legitimately gives a null string.
				if (num == null && s != null)
				{
					_com_issue_error(-2147024882);
				}
				ptr2 = ptr;
				flag = true;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			// flag is set only after setup finishes. If _com_issue_error throws first, the block
			// is deleted here and does not leak.
			if (!flag)
			{
				delete(ptr);
			}
		}
		*(int*)e = (int)ptr2;
		// A failed block allocation leaves the object empty and raises the error AtlThrowImpl maps
		// to a memory exception.
		if (ptr2 == null)
		{
			_com_issue_error(-2147024882);
		}
		return e;
	}

	/// <summary>
	/// Same layout as the wide-string overload, but the wide string comes from
	/// ConvertStringToBSTR. Only a failed block allocation is reported here.
	/// </summary>
	internal unsafe static _bstr_t* _bstr_t_Construct(_bstr_t* e, sbyte* s)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)@new(12u);
		bool flag = false;
		_bstr_t.Data_t* ptr2;
		try
		{
			if (ptr != null)
			{
				*(int*)((byte*)ptr + 4) = 0;
				*(int*)((byte*)ptr + 8) = 1;
				*(int*)ptr = (int)ConvertStringToBSTR(s);
				ptr2 = ptr;
				flag = true;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr);
			}
		}
		*(int*)e = (int)ptr2;
		if (ptr2 == null)
		{
			_com_issue_error(-2147024882);
		}
		return e;
	}

	internal unsafe static void ejj(CXml_Hs100_ProfilBearb* e)
	{
	}

	internal unsafe static bool GetFeedRatesFromToolData(double* rdFraesVorschub, double* rdBohrVorschub, CToolData* rToolData)
	{
		// Each production type takes both feed rates from m_dToolProductionLeistung (types 1, 3,
		// 5) or from m_dToolProductionLeafting (types 4, 6, 7). Type 2 takes one from each.
		switch (rToolData->m_nToolProductionTyp)
		{
		case 1:
		case 3:
		case 5:
			*rdBohrVorschub = rToolData->m_dToolProductionLeistung * 16.666666666666668;
			*rdFraesVorschub = rToolData->m_dToolProductionLeistung * 16.666666666666668;
			break;
		case 2:
			*rdBohrVorschub = rToolData->m_dToolProductionLeistung * 16.666666666666668;
			*rdFraesVorschub = rToolData->m_dToolProductionLeafting * 16.666666666666668;
			break;
		case 4:
		case 6:
		case 7:
			*rdBohrVorschub = rToolData->m_dToolProductionLeafting * 16.666666666666668;
			*rdFraesVorschub = rToolData->m_dToolProductionLeafting * 16.666666666666668;
			break;
		default:
			*rdBohrVorschub = 0.0;
			*rdFraesVorschub = 0.0;
			return false;
		}
		*rdBohrVorschub = DoubleRound(*rdBohrVorschub, 2, 5);
		*rdFraesVorschub = DoubleRound(*rdFraesVorschub, 2, 5);
		return true;
	}

	internal unsafe static IXMLDOMDocument* IXMLDOMDocumentPtr_OperatorArrow(IXMLDOMDocumentPtr* e)
	{
		uint num = *(uint*)e;
		// A null wrapped pointer raises a COM error instead of handing back null to be called
		// through.
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (IXMLDOMDocument*)num;
	}

	internal unsafe static CCoordinateSystem** CoordinateSystemPtrArray_ElementAt(CoordinateSystemPtrArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < e->m_nSize)
		{
			return (CCoordinateSystem**)((int*)e->m_pData + nIndex);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	internal unsafe static CParameterEintrag* ParameterEintragArray_ElementAt(ParameterEintragArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < e->m_nSize)
		{
			return e->m_pData + nIndex;
		}
		AfxThrowInvalidArgException();
		return null;
	}

	internal unsafe static CGraphikElement* GraphikElementArray_ElementAt(GraphikElementArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < e->m_nSize)
		{
			return e->m_pData + nIndex;
		}
		AfxThrowInvalidArgException();
		return null;
	}

	internal unsafe static void COleVariant_Destruct(COleVariant* e)
	{
		VariantClear((tagVARIANT*)e);
	}

	/// <summary>
	/// The type is zeroed (VT_EMPTY) first so COleVariant_Assign does not treat uninitialised
	/// memory as an old value.
	/// </summary>
	internal unsafe static COleVariant* COleVariant_Construct(COleVariant* e, ATL.CStringT* strSrc)
	{
		*(short*)e = 0;
		COleVariant_Assign(e, strSrc);
		return e;
	}

	internal unsafe static _variant_t* _variant_t_Construct(_variant_t* e, tagVARIANT* varSrc)
	{
		// VariantInit gives VariantCopy an empty destination, so it does not try to clear
		// uninitialised contents.
		VariantInit((tagVARIANT*)e);
		int num = VariantCopy((tagVARIANT*)e, varSrc);
		// A negative result is a failure HRESULT and is raised as a COM error.
		if (num < 0)
		{
			_com_issue_error(num);
		}
		return e;
	}

	internal unsafe static _variant_t* _variant_t_Assign(_variant_t* e, sbyte* pSrc)
	{
		// The old value is cleared first so any string or interface it held is released.
		int num = VariantClear((tagVARIANT*)e);
		if (num < 0)
		{
			_com_issue_error(num);
		}
		*(short*)e = 8;
		*(int*)((byte*)e + 8) = (int)ConvertStringToBSTR(pSrc);
		return e;
	}

	internal unsafe static bool eku(CXmlOutput_Hs100* e, CStabPtrArray* ptrArrayProfile, std.cr* NcContourMap, ATL.CStringT* strOutputDirectory)
	{
		// This routine owns strOutputDirectory and releases it. It writes nothing and always
		// returns false.
		CStringT_Destroy(strOutputDirectory);
		return false;
	}

	internal unsafe static void ekv(CXmlOutput_Hs100* e)
	{
	}

	internal unsafe static void CArtikleData_Destruct(CArtikleData* e)
	{
		CStringT_Destroy((ATL.CStringT*)&e->m_PlacedOnTrayDateTime);
	}

	internal unsafe static IXMLDOMNode* IXMLDOMNodePtr_OperatorArrow(IXMLDOMNodePtr* e)
	{
		uint num = *(uint*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (IXMLDOMNode*)num;
	}

	internal unsafe static IXMLDOMElement* IXMLDOMElementPtr_OperatorArrow(IXMLDOMElementPtr* e)
	{
		uint num = *(uint*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (IXMLDOMElement*)num;
	}

	internal unsafe static IXMLDOMElement* emx(IXMLDOMElementPtr* e)
	{
		// Does the same null check and cast as IXMLDOMElementPtr_OperatorArrow.
		uint num = *(uint*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (IXMLDOMElement*)num;
	}

	internal unsafe static std.ka* End(std.jz* e, std.ka* p)
	{
		*(int*)p = *(int*)e;
		return p;
	}

	internal unsafe static std.ke* End(std.kd* e, std.ke* p)
	{
		*(int*)p = *(int*)e;
		return p;
	}

	internal unsafe static void FreeHeadNode(std.kg* e)
	{
		delete(e->_Myptr);
	}

	internal unsafe static void eni(std.kh* e)
	{
		delete(e->_Myptr);
	}

	internal unsafe static std.jz* ConstructTree(std.jz* e, std.di* _Parg, std.kl* _Al)
	{
		*(int*)e = 0;
		e->_Mysize = 0;
		*(int*)e = AllocateHeadNode((std.kn*)e);
		return e;
	}

	/// <summary>
	/// Same teardown as the EraseSubtree above, for nodes without a string payload.
	/// </summary>
	internal unsafe static void EraseSubtree(std.jz* e, std.km* _Rootnode)
	{
		std.km* ptr = _Rootnode;
		// The same nonzero byte at offset 13 stops the walk, and each next pointer is read before
		// its node is deleted.
		if (*((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				EraseSubtree(e, _Rootnode->_Right);
				ptr = (std.km*)*(int*)ptr;
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*((byte*)ptr + 13) == 0);
		}
	}
}

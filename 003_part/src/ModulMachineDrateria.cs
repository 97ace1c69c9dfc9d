/*
 * Gathers low-level helpers that work on objects through raw 32-bit offsets. Dynamic arrays keep
 * their element buffer at offset 4 and their element count at offset 8; the accessors check the
 * index against that count, and the Add and SetAtGrow helpers resize the array before writing to
 * it. Serialization helpers either write or read the count, then move whole element blocks through
 * a CArchive in chunks. Tree helpers free nodes recursively. Factory methods allocate a fixed-size
 * block, construct the object in it, and free the block if the constructor throws. Apart from
 * GetClampMaskValue, which reads the global pGlobalMachineManager, each helper touches only the
 * pointers it receives.
 */
using static Module1;

internal unsafe partial class ModulMachineDrateria
{
	internal static void DestroyBcArray(bc* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal static void DestroyProfilePresettingArray(CProfilePresetting_Array* e)
	{
		ProfilePresettingArray_Destruct((ProfilePresettingArray*)e);
	}

	internal static void DestroyBarLinkArray(CBarLink_Array* e)
	{
		BarLinkArray_Destruct((BarLinkArray*)e);
	}

	internal static void DestroyStabPtrArray(CStabPtrArray* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	/// <summary>
	/// Copies the two strings at offsets 0 and 4 by string assignment and the int at offset 8 by
	/// plain copy. It returns the destination so that calls can be chained.
	/// </summary>
	internal static CXml_Exception* CopyXmlException(CXml_Exception* e, CXml_Exception* Xml_Exception)
	{
		CStringT_Assign((ATL.CStringT*)e, (ATL.CStringT*)Xml_Exception);
		CStringT_Assign((ATL.CStringT*)((int)e + 4), (ATL.CStringT*)((int)Xml_Exception + 4));
		*(int*)((int)e + 8) = *(int*)((int)Xml_Exception + 8);
		return e;
	}

	internal static void DestroyXmlBarOffset(CXmlBarOffset* e)
	{
		CXml_Base_Destruct((CXml_Base*)e);
	}

	internal static void DestroyXmlVector(CXmlVector* e)
	{
	}

	/// <summary>
	/// Only the CVektor embedded at offset 8 is destroyed; nothing else in the object is released
	/// here.
	/// </summary>
	internal static void DestroyWandung(CWandung* e)
	{
		CVektor_Destruct((CVektor*)((int)e + 8));
	}

	internal static void DestroyCheckTableValueArray(CCheckTableValueArray* e)
	{
		CheckTableValueArray_Destruct((CheckTableValueArray*)e);
	}

	/// <summary>
	/// Runs the destructor every time, but frees the memory only when bit 0 of flags is set. With
	/// flags 1 the block is freed; with flags 0 it stays allocated for the caller. The returned
	/// value is the original pointer in both cases.
	/// </summary>
	internal static void* DeleteOldMacroData(COldMacroData* e, uint flags)
	{
		COldMacroData_Destruct(e);
		if ((flags & 1u) != 0u)
		{
			delete((void *)e);
		}
		return e;
	}

	/// <summary>
	/// Head and size start at zero, then offset 0 receives the head node returned by
	/// AllocateTreeHeadNode.
	/// </summary>
	internal static std.im* ConstructImTree(std.im* e)
	{
		*(int*)e = 0;
		*(int*)((int)e + 4) = 0;
		*(int*)e = AllocateTreeHeadNode((std.ix*)e);
		return e;
	}

	internal static void DestroyVektorArrayList(std.ip* e)
	{
		TidyVektorArrayList(e);
	}

	/// <summary>
	/// Appends one pointer to a vector whose first, last and end pointers sit at offsets 0, 4 and
	/// 8. When last equals end, the vector is full and VektorArrayList_Reserve is called before the
	/// store.
	/// </summary>
	internal static void PushBackVektorArray(std.ip* e, CVektorArray** _Val)
	{
		CVektorArray** i;
		uint p = *(uint *)((int)e + 4);
		CVektorArray** s;
		int t;
		// Detects whether _Val points into the vector's own storage, meaning first <= _Val < last.
		// In that case the element must be located again after a possible reallocation.
		if ((uint)_Val < p && *(uint*)e <= (uint)_Val)
		{
			t = 1;
		}
		else
		{
			t = 0;
		}
		if ((byte)t != 0)
		{
			// The position is saved as an index rather than a pointer, because Reserve may move
			// the buffer. For example, with first = 0x1000 and _Val = 0x1008, z is 2.
			int z = ((int)_Val - *(int*)e) >> 2;
			if ((int)p == *(int*)((int)e + 8))
			{
				VektorArrayList_Reserve(e, 1u);
			}
			CVektorArray** x;
			// Rebuilds the source address from the current first pointer. With z = 2 it reads
			// first + 8 in the new buffer, so the read never goes through the freed old storage.
			CVektorArray** y = (CVektorArray**)((z << 2) + *(int*)e);
			i = (CVektorArray**)(*(int*)((int)e + 4));
			x = i;
			bool ar = false;
			// The flag is set only after the store. If the store throws, the finally block runs
			// delete on the slot.
			try
			{
				if (i != null)
				{
					*(int*)i = *(int*)y;
				}
				ar = true;
			}
			finally
			{
				if (!ar)
				{
					delete((void*)x, (void*)i);
				}
			}
			*(int*)((int)e + 4) += 4;
		}
		else
		{
			// Here _Val lies outside the buffer, so it stays valid across Reserve and is read
			// directly.
			if ((int)p == *(int*)((int)e + 8))
			{
				VektorArrayList_Reserve(e, 1u);
			}
			s = (CVektorArray**)(*(int*)((int)e + 4));
			if (s != null)
			{
				*(int*)s = *(int*)_Val;
			}
			*(int*)((int)e + 4) += 4;
		}
	}

	/// <summary>
	/// Frees only the block whose pointer is held at offset 0.
	/// </summary>
	internal static void DestroyIrBuffer(std.ir* e)
	{
		delete((int*)*(int*)e);
	}

	/// <summary>
	/// Builds the tree the same way ConstructImTree does. _Parg and _Al are not read.
	/// </summary>
	internal static std.io* ConstructIoTree(std.io* e, std.bv* _Parg, std.iu* _Al)
	{
		*(int*)e = 0;
		*(int*)((int)e + 4) = 0;
		*(int*)e = AllocateTreeHeadNode((std.ix*)e);
		return e;
	}

	/// <summary>
	/// Copies the head-node pointer at offset 0 into i and returns i.
	/// </summary>
	internal static std.iv* GetIoTreeHead(std.io* e, std.iv* i)
	{
		*(int*)i = *(int*)e;
		return i;
	}

	/// <summary>
	/// Does nothing when the first pointer is already zero. Otherwise it calls htj, frees the
	/// buffer and zeroes all three pointers, so a second call or a later destroy finds an empty
	/// vector.
	/// </summary>
	internal static void TidyVektorArrayList(std.ip* e)
	{
		if (*(int*)e != 0)
		{
			htj((std._Container_base0*)e);
			delete((int*)*(int*)e);
			*(int*)e = 0;
			*(int*)((int)e + 4) = 0;
			*(int*)((int)e + 8) = 0;
		}
	}

	internal static bool IlIteratorEquals(std.il* e, std.il* _Right)
	{
		return *(int*)e == *(int*)_Right;
	}

	/// <summary>
	/// Frees a subtree. It recurses into the pointer at offset 8 and loops along the pointer at
	/// offset 0. It stops at any node whose byte at offset 13 is nonzero; that node is neither
	/// visited nor freed.
	/// </summary>
	internal static void EraseIoSubtree(std.io* e, std.iw* _Rootnode)
	{
		std.iw* i = (std.iw*)_Rootnode;
		if ((byte) (*(int *)((int)_Rootnode + 13)) == 0)
		{
			do
			{
				EraseIoSubtree(e, (std.iw*)*(int*)((int)i + 8));
				// The next node is read before the current node is deleted, because the node's
				// memory must not be read after delete.
				i = (std.iw*)*(int*)i;
				std.iz* p = (std.iz*)((int)_Rootnode + 16);
				CStringT_Destroy((ATL.CStringT*)p);
				delete(_Rootnode);
				_Rootnode = i;
			}
			while ((byte) (*(int*)((int)i + 13)) == 0);
		}
	}

	/// <summary>
	/// Stores only the node pointer; the list argument is ignored. KjIteratorEquals and
	/// IlIteratorEquals compare just this word.
	/// </summary>
	internal static std.ja* ConstructJaIterator(std.ja* e, std.iw* _Pnode, std.jb* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}

	/// <summary>
	/// Elements are 32 bytes apart. Index 3 resolves to buffer + 96. Any index below 0 or at least
	/// the count goes to the exception.
	/// </summary>
	internal static CVektor* GetVektorAt(VektorArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((int)e + 8))
		{
			return (CVektor*)(nIndex * 32 + *(int*)((int)e + 4));
		}
		// The null return after the throw exists only so that every path returns a value.
		AfxThrowInvalidArgException();
		return (CVektor*)0;
	}

	/// <summary>
	/// The current count becomes the new element's index. With a count of 4, the array is resized
	/// to 5, the element is assigned at buffer + 128, and 4 is returned.
	/// </summary>
	internal static int AddVektor(VektorArray* e, CVektor* newElement)
	{
		int i = *(int*)((int)e + 8);
		if (i < 0)
		{
			AfxThrowInvalidArgException();
		}
		VektorArray_SetSize(e, i + 1, -1);
		// The buffer pointer is read after SetSize, because resizing can move the storage.
		CVektor_Assign((CVektor*)(i * 32 + *(int*)((int)e + 4)), newElement);
		return i;
	}

	/// <summary>
	/// Same append pattern as AddVektor, but CLinie elements are 72 bytes apart.
	/// </summary>
	internal static int AddLinie(LinieArray* e, CLinie* newElement)
	{
		int i = *(int*)((int)e + 8);
		if (i < 0)
		{
			AfxThrowInvalidArgException();
		}
		LinieArray_SetSize(e, i + 1, -1);
		CLinie_Assign((CLinie*)(i * 72 + *(int*)((int)e + 4)), newElement);
		return i;
	}

	/// <summary>
	/// Bit 0 of the word at offset 24 of the archive chooses the direction: clear writes the count,
	/// set reads it.
	/// </summary>
	internal static void SerializeBarLinkArray(BarLinkArray* e, CArchive* archive)
	{
		if ((*(int*)((int)archive + 24) & 1) == 0)
		{
			CArchive_WriteCount(archive, *(uint*)((int)e + 8));
		}
		else
		{
			uint i = CArchive_ReadCount(archive);
			// The array is resized to the read count before the elements are read, so that the
			// buffer at offset 4 can hold all of them.
			BarLinkArray_SetSize(e, (int)i, -1);
		}
		SerializeBarLinks(archive, (CBarLink*)*(int*)((int)e + 4), *(int*)((int)e + 8));
	}

	/// <summary>
	/// Returns raw storage for _Count nodes of 28 bytes each. A count of 0 returns null without
	/// raising an error.
	/// </summary>
	internal static std.iw* AllocateIwNodes(uint _Count, std.iw* hint)
	{
		void* e = null;
		if (_Count != 0u)
		{
			// The cap keeps the multiplication inside 32 bits, since 153391689 × 28 = 4294967292.
			// Larger counts leave e null and end in _Xbad_alloc.
			if (_Count <= 153391689u)
			{
				e = (void*)@new(_Count*(uint)28);
			}
			if (e == null)
			{
				_Xbad_alloc();
				return (std.iw*)0;
			}
		}
		return (std.iw*)e;
	}

	/// <summary>
	/// Bounds-checked access with a 40-byte stride; index 2 resolves to buffer + 80.
	/// </summary>
	internal static CWandung* GetWandungAt(WandungArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((int)e + 8))
		{
			return (CWandung*)(nIndex * 40 + *(int*)((int)e + 4));
		}
		AfxThrowInvalidArgException();
		return (CWandung*)0;
	}

	/// <summary>
	/// A negative index throws. An index at or beyond the count grows the array to nIndex + 1
	/// before the assignment, so setting index 6 in a 4-element array makes it 7 long.
	/// </summary>
	internal static void SetVektorAtGrow(VektorArray* e, int nIndex, CVektor* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= *(int*)((int)e + 8))
		{
			VektorArray_SetSize(e, nIndex + 1, -1);
		}
		CVektor_Assign((CVektor*)(nIndex * 32 + *(int*)((int)e + 4)), newElement);
	}

	/// <summary>
	/// Moves nCount 64-byte elements as raw bytes. A null pointer is rejected only when nCount is
	/// nonzero.
	/// </summary>
	internal static void SerializeBarLinks(CArchive* ar, CBarLink* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint e;
		uint i;
		CBarLink* p;
		CBarLink* s;
		uint t;
		uint x;
		uint y;
		if ((*(int*)((int)ar + 24) & 1) == 0)
		{
			i = (uint)nCount;
			s = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					int by;
					// Each chunk holds at most 33554431 elements, so its byte size, 33554431 × 64
					// = 2147483584, stays below 2^31. Five elements go out as a single 320-byte
					// write.
					if (i >= 33554431u)
					{
						by = 33554431;
					}
					else
					{
						by = (int)i;
					}
					uint z;
					uint @as = (uint)by;
					z = @as * 64;
					CArchive_Write(ar, s, z);
					i -= @as;
					s = (CBarLink*)((long)((ulong)z) + (int)s);
				}
				while (i > 0u);
			}
		}
		else
		{
			e = (uint)nCount;
			p = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					int cx;
					if (e >= 33554431u)
					{
						cx = 33554431;
					}
					else
					{
						cx = (int)e;
					}
					y = (uint)cx;
					x = y * 64;
					t = x;
					// A short read raises an archive exception with code 3; the break is reached
					// only if that call returns.
					if (CArchive_Read(ar, p, t) != t)
					{
						AfxThrowArchiveException(3, 0);
						break;
					}
					e -= y;
					p = (CBarLink*)((long)((ulong)x) + (int)p);
				}
				while (e > 0u);
			}
		}
	}

	/// <summary>
	/// Destroys the string stored at offset 16 of the node before freeing the node itself.
	/// </summary>
	internal static void FreeIwNode(std.io* e, std.iw* _Newnode)
	{
		std.iz* i = (std.iz*)((int)_Newnode + 16);
		CStringT_Destroy((ATL.CStringT*)i);
		delete(_Newnode);
	}

	/// <summary>
	/// Copies the pointer range [_First, _Last) to _Dest and returns _Dest advanced past the copied
	/// bytes, which is the new end. Because memmove is used, overlapping ranges are allowed.
	/// </summary>
	internal static CVektorArray** CopyVektorArrayPointers(CVektorArray** _First, CVektorArray** _Last, CVektorArray** _Dest, std.iy* allocator, CVektorArray** destTag, std._Scalar_ptr_iterator_tag iteratorTag)
	{
		// The shift pair rounds the byte distance down to a multiple of 4: a span of 14 bytes
		// copies 12.
		uint e = (uint)((((int)_Last - (int)_First) >> 2) << 2);
		return (CVektorArray**)((int)memmove(_Dest, _First, e) + (int)e);
	}

	/// <summary>
	/// Copy-constructs the base part from Magazinplatz and returns e.
	/// </summary>
	internal static CMagazinplatz_Drateria* ConstructMagazinplatzDrateria(CMagazinplatz_Drateria* e, CMagazinplatz* Magazinplatz)
	{
		CMagazinplatz_CopyConstruct((CMagazinplatz*)e, Magazinplatz);
		return e;
	}

	/// <summary>
	/// Overload that copy-constructs from the main-data type instead.
	/// </summary>
	internal static CMagazinplatz_Drateria* ConstructMagazinplatzDrateria(CMagazinplatz_Drateria* e, CMagazinePlaceMainData* MagazinePlaceMainData)
	{
		CMagazinePlaceMainData_CopyConstruct((CMagazinePlaceMainData*)e, MagazinePlaceMainData);
		return e;
	}

	internal static void DestroyMagazinplatzDrateria(CMagazinplatz_Drateria* e)
	{
		CMagazinplatz_Destruct((CMagazinplatz*)e);
	}

	internal static CRuntimeClass* GetAccessClass1(CGlobalMachineAccess_Drateria* e)
	{
		return fva();
	}

	internal static CRuntimeClass* GetAccessClass2(CGlobalMachineAccess_Drateria* e)
	{
		return ftn();
	}

	internal static CRuntimeClass* GetAccessClass3(CGlobalMachineAccess_Drateria* e)
	{
		return gda();
	}

	/// <summary>
	/// The fixed values 12000.0, 1.0 and 3.0 below are returned unchanged, whatever the instance.
	/// </summary>
	internal static double GetMaximumLength(CGlobalMachineAccess_Drateria* e)
	{
		return 12000.0;
	}

	internal static double GetUnitFactor(CGlobalMachineAccess_Drateria* e)
	{
		return 1.0;
	}

	internal static double GetDefaultDistance(CGlobalMachineAccess_Drateria* e)
	{
		return 3.0;
	}

	/// <summary>
	/// Allocates 60 bytes and constructs the export object in them. A failed allocation stores null
	/// but still reports true.
	/// </summary>
	internal static bool CreateExportPbz(CGlobalMachineAccess_Drateria* e, CExportPbz** a_pExportPbz)
	{
		CExportPbz* i = (CExportPbz*)@new(60);
		bool s = false;
		CExportPbz* p;
		try
		{
			if (i == null)
			{
				p = (CExportPbz*)0;
				s = true;
			}
			else
			{
				p = CExportPbz_Construct(i);
				s = true;
			}
		}
		finally
		{
			// s is still false only if the constructor threw; the raw block is then freed by
			// DeleteBlock before the exception continues.
			if (!s)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, i);
			}
		}
		*a_pExportPbz = p;
		return true;
	}

	internal static void DestroyJjArray(jj* e)
	{
		CObArray_Destruct((CObArray*)e);
	}

	internal static void DestroySpannbockList(ARRAY_SPANNBOCKLISTE* e)
	{
		SpannbockArray_Destruct((SpannbockArray*)e);
	}

	/// <summary>
	/// Returns a pointer into the dialog object itself, so its lifetime is the dialog's. The two
	/// profile blocks start 888 bytes apart, at 1392 and 2280.
	/// </summary>
	internal static CProfilDaten* GetFirstProfileData(CProfilVergleichDlg_Drateria* e)
	{
		return (CProfilDaten*)((int)e + 1392);
	}

	internal static CProfilDaten* GetSecondProfileData(CProfilVergleichDlg_Drateria* e)
	{
		return (CProfilDaten*)((int)e + 2280);
	}

	internal static CRuntimeClass* GetModuleClass1()
	{
		return hwm();
	}

	/// <summary>
	/// Same allocate-construct-guard pattern, using an 888-byte block; the result is handed out as
	/// the base profile type.
	/// </summary>
	internal static bool CreateProfileData(CGlobalMachineAccess_Drateria* e, CProfilDaten** pProfilDaten)
	{
		CProfileDataDrateria* i = (CProfileDataDrateria*)@new(888);
		bool s = false;
		CProfileDataDrateria* p;
		try
		{
			if (i == null)
			{
				p = (CProfileDataDrateria*)0;
				s = true;
			}
			else
			{
				p = CProfileDataDrateria_Construct(i);
				s = true;
			}
		}
		finally
		{
			if (!s)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, i);
			}
		}
		*pProfilDaten = (CProfilDaten*)p;
		return true;
	}

	internal static bool GetMachineType(CGlobalMachineAccess_Drateria* e, int* nMachineTyp)
	{
		*nMachineTyp = 1;
		return true;
	}

	/// <summary>
	/// Unlike the other factories, this one returns the dialog pointer directly, which is null when
	/// the 3168-byte allocation fails.
	/// </summary>
	internal static CProfilVergleichDlg* CreateProfileCompareDialog(CGlobalMachineAccess_Drateria* e)
	{
		CProfilVergleichDlg_Drateria* i = (CProfilVergleichDlg_Drateria*)@new(3168);
		bool s = false;
		CProfilVergleichDlg_Drateria* p;
		try
		{
			if (i == null)
			{
				p = (CProfilVergleichDlg_Drateria*)0;
				s = true;
			}
			else
			{
				p = CProfilVergleichDlg_Drateria_Construct(i);
				s = true;
			}
		}
		finally
		{
			if (!s)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, i);
			}
		}
		return (CProfilVergleichDlg*)p;
	}

	internal static bool CreateNcProgram(CGlobalMachineAccess_Drateria* e, CNcProgram** pNcProgram)
	{
		CNcProgram_Drateria* i = (CNcProgram_Drateria*)@new(352);
		bool s = false;
		CNcProgram_Drateria* p;
		try
		{
			if (i == null)
			{
				p = (CNcProgram_Drateria*)0;
				s = true;
			}
			else
			{
				p = CNcProgram_Drateria_Construct(i);
				s = true;
			}
		}
		finally
		{
			if (!s)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, i);
			}
		}
		*pNcProgram = (CNcProgram*)p;
		return true;
	}

	internal static bool CreateWorkflow(CGlobalMachineAccess_Drateria* e, CWorkflow** pWorkflow)
	{
		CWorkflow_Drateria* i = (CWorkflow_Drateria*)@new(12);
		bool s = false;
		CWorkflow_Drateria* p;
		try
		{
			if (i == null)
			{
				p = (CWorkflow_Drateria*)0;
				s = true;
			}
			else
			{
				p = CWorkflow_Drateria_Construct(i);
				s = true;
			}
		}
		finally
		{
			if (!s)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, i);
			}
		}
		*pWorkflow = (CWorkflow*)p;
		return true;
	}

	internal static bool CreateToolDataDialog(CGlobalMachineAccess_Drateria* e, CToolDataDlg** a_pdlgToolData)
	{
		CToolDataDlg_Drateria* i = (CToolDataDlg_Drateria*)@new(1280);
		bool s = false;
		CToolDataDlg_Drateria* p;
		try
		{
			if (i == null)
			{
				p = (CToolDataDlg_Drateria*)0;
				s = true;
			}
			else
			{
				// The constructor is given 0 as its second argument.
				p = CToolDataDlg_Drateria_Construct(i, 0);
				s = true;
			}
		}
		finally
		{
			if (!s)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, i);
			}
		}
		*a_pdlgToolData = (CToolDataDlg*)p;
		return true;
	}

	internal static CRuntimeClass* GetAccessClass4(CGlobalMachineAccess_Drateria* e)
	{
		return gak();
	}

	internal static bool CreateImportConfiguration(CGlobalMachineAccess_Drateria* e, CImportKonfiguration** a_pImportKonfiguration)
	{
		CImportKonfiguration_Drateria* i = (CImportKonfiguration_Drateria*)@new(1024);
		bool s = false;
		CImportKonfiguration_Drateria* p;
		try
		{
			if (i == null)
			{
				p = (CImportKonfiguration_Drateria*)0;
				s = true;
			}
			else
			{
				p = CImportKonfiguration_Drateria_Construct(i);
				s = true;
			}
		}
		finally
		{
			if (!s)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, i);
			}
		}
		*a_pImportKonfiguration = (CImportKonfiguration*)p;
		return true;
	}

	internal static void DestroyBtBuffer(std.bt* e)
	{
		delete((int*)*(int*)e);
	}

	/// <summary>
	/// Frees nodes the same way EraseIoSubtree does. In each node, the CLanguageData at offset 4 of
	/// the value (offset 16) is destroyed before the node is deleted.
	/// </summary>
	internal static void EraseLanguageSubtree(std.br* e, std.cc* _Rootnode)
	{
		std.cc* i = (std.cc*)_Rootnode;
		if ((byte) (*(int *)((int)_Rootnode + 13)) == 0)
		{
			do
			{
				EraseLanguageSubtree(e, (std.cc*)*(int*)((int)i + 8));
				i = (std.cc*)*(int*)i;
				std.ch* p = (std.ch*)((int)_Rootnode + 16);
				CLanguageData_Destruct((CLanguageData*)((int)p + 4));
				delete(_Rootnode);
				_Rootnode = i;
			}
			while ((byte) (*(int*)((int)i + 13)) == 0);
		}
	}

	/// <summary>
	/// Appends with a 28-byte stride and returns the previous count as the new index.
	/// </summary>
	internal static int AddNewMenuItem(NewMenuItemArray* e, CNewMenuItem* newElement)
	{
		int i = *(int*)((int)e + 8);
		if (i < 0)
		{
			AfxThrowInvalidArgException();
		}
		NewMenuItemArray_SetSize(e, i + 1, -1);
		CNewMenuItem_Assign((CNewMenuItem*)(i * 28 + *(int*)((int)e + 4)), newElement);
		return i;
	}

	/// <summary>
	/// Same count-then-elements order as SerializeBarLinkArray, applied to clamp data of 184 bytes
	/// per element.
	/// </summary>
	internal static void SerializeSpannbockDatenArray(SpannbockDatenArray* e, CArchive* archive)
	{
		if ((*(int*)((int)archive + 24) & 1) == 0)
		{
			CArchive_WriteCount(archive, *(uint*)((int)e + 8));
		}
		else
		{
			uint i = CArchive_ReadCount(archive);
			SpannbockDatenArray_SetSize(e, (int)i, -1);
		}
		SerializeSpannbockDaten(archive, (CSpannbockDaten*)*(int*)((int)e + 4), *(int*)((int)e + 8));
	}

	/// <summary>
	/// Count-then-elements serialization for 64-byte entries.
	/// </summary>
	internal static void SerializeAufspannplatzArray(AufspannplatzArray* e, CArchive* archive)
	{
		if ((*(int*)((int)archive + 24) & 1) == 0)
		{
			CArchive_WriteCount(archive, *(uint*)((int)e + 8));
		}
		else
		{
			uint i = CArchive_ReadCount(archive);
			AufspannplatzArray_SetSize(e, (int)i, -1);
		}
		SerializeAufspannplaetze(archive, (CAufspannplatz*)*(int*)((int)e + 4), *(int*)((int)e + 8));
	}

	/// <summary>
	/// Assigns nCount consecutive 160-byte elements from front to back. The nulls are checked only
	/// when nCount is nonzero.
	/// </summary>
	internal static void CopySpannbockElements(CSpannbock* pDest, CSpannbock* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			// The byte distance between the arrays is kept fixed, so each destination is found as
			// source + e while only pSrc advances.
			int e = (int)pDest - (int)pSrc;
			do
			{
				nCount -= 1;
				CSpannbock_Assign((CSpannbock*)(e + (int)pSrc), pSrc);
				pSrc = (CSpannbock*)((int)pSrc + 160);
			}
			while (nCount != 0);
		}
	}

	/// <summary>
	/// Chunked raw transfer with 184-byte elements.
	/// </summary>
	internal static void SerializeSpannbockDaten(CArchive* ar, CSpannbockDaten* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint e;
		uint i;
		CSpannbockDaten* p;
		CSpannbockDaten* s;
		uint t;
		uint x;
		uint y;
		if ((*(int*)((int)ar + 24) & 1) == 0)
		{
			i = (uint)nCount;
			s = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					int by;
					// The limit keeps the chunk size inside a signed 32-bit value: 11671106 × 184
					// = 2147483504.
					if (i >= 11671106u)
					{
						by = 11671106;
					}
					else
					{
						by = (int)i;
					}
					uint z;
					uint @as = (uint)by;
					z = @as * 184;
					CArchive_Write(ar, s, z);
					i -= @as;
					s = (CSpannbockDaten*)((long)((ulong)z) + (int)s);
				}
				while (i > 0u);
			}
		}
		else
		{
			e = (uint)nCount;
			p = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					int cx;
					if (e >= 11671106u)
					{
						cx = 11671106;
					}
					else
					{
						cx = (int)e;
					}
					y = (uint)cx;
					x = y * 184;
					t = x;
					if (CArchive_Read(ar, p, t) != t)
					{
						AfxThrowArchiveException(3, 0);
						break;
					}
					e -= y;
					p = (CSpannbockDaten*)((long)((ulong)x) + (int)p);
				}
				while (e > 0u);
			}
		}
	}

	/// <summary>
	/// Same chunked transfer as SerializeBarLinks, for 64-byte elements.
	/// </summary>
	internal static void SerializeAufspannplaetze(CArchive* ar, CAufspannplatz* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint e;
		uint i;
		CAufspannplatz* p;
		CAufspannplatz* s;
		uint t;
		uint x;
		uint y;
		if ((*(int*)((int)ar + 24) & 1) == 0)
		{
			i = (uint)nCount;
			s = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					int by;
					if (i >= 33554431u)
					{
						by = 33554431;
					}
					else
					{
						by = (int)i;
					}
					uint z;
					uint @as = (uint)by;
					z = @as * 64;
					CArchive_Write(ar, s, z);
					i -= @as;
					s = (CAufspannplatz*)((long)((ulong)z) + (int)s);
				}
				while (i > 0u);
			}
		}
		else
		{
			e = (uint)nCount;
			p = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					int cx;
					if (e >= 33554431u)
					{
						cx = 33554431;
					}
					else
					{
						cx = (int)e;
					}
					y = (uint)cx;
					x = y * 64;
					t = x;
					if (CArchive_Read(ar, p, t) != t)
					{
						AfxThrowArchiveException(3, 0);
						break;
					}
					e -= y;
					p = (CAufspannplatz*)((long)((ulong)x) + (int)p);
				}
				while (e > 0u);
			}
		}
	}

	/// <summary>
	/// Dynamic-creation variant that returns the new 1024-byte object as CObject*, or null when the
	/// allocation fails.
	/// </summary>
	internal static CObject* CreateImportConfigurationObject()
	{
		CImportKonfiguration_Drateria* e = (CImportKonfiguration_Drateria*)@new(1024);
		bool p = false;
		CImportKonfiguration_Drateria* i;
		try
		{
			if (e == null)
			{
				i = (CImportKonfiguration_Drateria*)0;
				p = true;
			}
			else
			{
				i = CImportKonfiguration_Drateria_Construct(e);
				p = true;
			}
		}
		finally
		{
			if (!p)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, e);
			}
		}
		return (CObject*)i;
	}

	internal static CRuntimeClass* GetModuleClass2()
	{
		return hyi();
	}

	internal static CRuntimeClass* GetModuleClass3()
	{
		return hys();
	}

	/// <summary>
	/// Bounds-checked access with a 216-byte stride.
	/// </summary>
	internal static CClampData* GetClampDataAt(ClampDataArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((int)e + 8))
		{
			return (CClampData*)(nIndex * 216 + *(int*)((int)e + 4));
		}
		AfxThrowInvalidArgException();
		return (CClampData*)0;
	}

	/// <summary>
	/// Bounds-checked access with a 56-byte stride.
	/// </summary>
	internal static CAxisData* GetAxisDataAt(AxisDataArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((int)e + 8))
		{
			return (CAxisData*)(nIndex * 56 + *(int*)((int)e + 4));
		}
		AfxThrowInvalidArgException();
		return (CAxisData*)0;
	}

	/// <summary>
	/// Integer division truncates toward zero: 5 gives 2 and -3 gives -1.
	/// </summary>
	internal static int GetHalfIndex(CMachine_Drateria* e, int nIndex)
	{
		return nIndex / 2;
	}

	/// <summary>
	/// Destroys the caller's string in place, so the caller must not use it afterwards.
	/// </summary>
	internal static bool ReleaseProfileName(CMachine_Drateria* e, ATL.CStringT* strProfile)
	{
		CStringT_Destroy(strProfile);
		return true;
	}

	internal static bool ReleaseBarName(CMachine_Drateria* e, ATL.CStringT* strBar)
	{
		CStringT_Destroy(strBar);
		return true;
	}

	internal static CRuntimeClass* GetModuleClass4()
	{
		return iak();
	}

	internal static void DestroyBearbeitungseinheitDrateria(CBearbeitungseinheit_Drateria* e)
	{
		CBearbeitungseinheit_Destruct((CBearbeitungseinheit*)e);
	}

	/// <summary>
	/// Allocates 224 bytes, constructs the object and returns it as CObject*, or null when the
	/// allocation fails.
	/// </summary>
	internal static CObject* CreateMachineObject()
	{
		CMachine_Drateria* e = (CMachine_Drateria*)@new(224);
		bool p = false;
		CMachine_Drateria* i;
		try
		{
			if (e == null)
			{
				i = (CMachine_Drateria*)0;
				p = true;
			}
			else
			{
				i = CMachine_Drateria_Construct(e);
				p = true;
			}
		}
		finally
		{
			if (!p)
			{
				___CxxCallUnwindDelDtor(DeleteBlock, e);
			}
		}
		return (CObject*)i;
	}

	internal static CRuntimeClass* GetModuleClass5()
	{
		return iah();
	}

	/// <summary>
	/// Returns false without touching roSwapPlace when nIndex is outside 0 to count−1, where the
	/// count is at offset 136. Otherwise it copies the pointer at buffer + nIndex × 4.
	/// </summary>
	internal static bool GetSwapPlace(CMachine_Drateria* e, int nIndex, CMagazinplatzPointer* roSwapPlace)
	{
		if (nIndex >= 0 && nIndex < *(int*)((int)e + 136))
		{
			if (nIndex < *(int*)((int)e + 128 + 8))
			{
				CMagazinplatzPointer_Assign(roSwapPlace, (CMagazinplatzPointer*)(nIndex * 4 + *(int*)((int)e + 128 + 4)));
				return true;
			}
			AfxThrowInvalidArgException();
		}
		return false;
	}

	/// <summary>
	/// Always reports a count of 0 and success, whatever the arguments.
	/// </summary>
	internal static bool GetStabCount(CMachine_Drateria* e, int* nCount, CStab* pStab, int nOptions)
	{
		*(int*)nCount = 0;
		return true;
	}

	/// <summary>
	/// Clears the int at offset 2876 of the base entry. The macro entry is not touched.
	/// </summary>
	internal static bool PrepareMacroEntry(CMachine_Drateria* e, CBasisEintrag* pBasisEintrag, CMakroEintrag* pMakroEintrag)
	{
		*(int*)((int)pBasisEintrag + 2876) = 0;
		return true;
	}

	internal static bool CompleteMacroEntry(CMachine_Drateria* e, CBasisEintrag* pBasisEintrag, CMakroEintrag* pMakroEintrag)
	{
		*(int*)((int)pBasisEintrag + 2876) = 0;
		return true;
	}

	internal static bool GetMachineSavePlane(CMachine_Drateria* e, int* nIndexMachineSavePlane, CBasisEintrag* pCurrentElement)
	{
		*nIndexMachineSavePlane = 1;
		return true;
	}

	/// <summary>
	/// The output starts at 65535. An index from 0 up to and including the value at offset 72
	/// changes it to 65531 (bit 2 cleared) and returns true. Any other index returns false and
	/// leaves 65535.
	/// </summary>
	internal static bool GetPermittedSavePlaneAxes(CMachine_Drateria* e, uint* uPermitedSavePlaneAxes, int nIndexMachineSavePlaneSide, int nIndexWorkUnit)
	{
		*(int*)uPermitedSavePlaneAxes = 65535;
		if (nIndexWorkUnit >= 0 && nIndexWorkUnit <= *(int*)((int)e + 72))
		{
			*(int*)uPermitedSavePlaneAxes = 65531;
			return true;
		}
		return false;
	}

	internal static bool GetOffsetVektor(CMachine_Drateria* e, CVektor* OffsetVektor, int nIndexFallbackSide, int nIndexSavePlaneSide, CBasisEintrag* pCurrentElement)
	{
		iag(OffsetVektor);
		return true;
	}

	/// <summary>
	/// The switch works on nIndexSavePlane − 1. Values 1, 2, 4, 5 and 6 are allowed; 3 and
	/// everything else, including 0 and 7, are not.
	/// </summary>
	internal static bool IsSavePlaneAllowed(CMachine_Drateria* e, int nIndexSavePlane)
	{
		switch (nIndexSavePlane - 1)
		{
			case 0:
			case 1:
			case 3:
			case 4:
			case 5:
			{
				return true;
			}
			case 2:
			{
				return false;
			}
			default:
			{
				return false;
			}
		}
	}

	internal static bool GetContourIndex(CMachine_Drateria* e, int* nContourIndex, int nClampIndex)
	{
		*(int*)nContourIndex = 0;
		return true;
	}

	/// <summary>
	/// Calls fqo once for each index from 0 to the count at offset 116 minus 1, then clears the
	/// byte at offset 86. A count of 0 skips the loop. The work area argument is not read.
	/// </summary>
	internal static bool ResetWorkArea(CMachine_Drateria* e, EMachineWorkArea eWorkArea)
	{
		int i;
		int p = *(int*)((int)e + 116) - 1;
		i = 0;
		if (0 <= p)
		{
			do
			{
				fqo(e, i);
				i += 1;
			}
			while (i <= p);
		}
		*(sbyte*)((int)e + 86) = 0;
		return true;
	}

	/// <summary>
	/// Copies the owner value at offset 4 and writes 2 at offset 8. An index outside 0 to count−1
	/// is stored as −1, and the method returns true either way.
	/// </summary>
	internal static bool GetMagazinePlaceIdent(CMachine_Drateria* e, int nAufspannIndex, CMagazinePlaceIdent* MagazinePlaceIdent)
	{
		*(int*)((int)MagazinePlaceIdent + 4) = *(int*)((int)e + 4);
		*(int*)((int)MagazinePlaceIdent + 8) = 2;
		if (nAufspannIndex >= 0 && nAufspannIndex < *(int*)((int)e + 116))
		{
			*(int*)((int)MagazinePlaceIdent + 12) = nAufspannIndex;
		}
		else
		{
			*(int*)((int)MagazinePlaceIdent + 12) = -1;
		}
		return true;
	}

	internal static int GetClampMaskValue(CMachine_Drateria* e, int nClampMaskIndex)
	{
		// The global manager is asked for PLC data with argument 4.
		CSavePLC_Daten* i = CGlobalMachineManager_GetSavePlcDaten(pGlobalMachineManager, 4);
		// Returns 0 when CGlobalMachineManager_GetSavePlcDaten yields no PLC data.
		if (i == null)
		{
			return 0;
		}
		return CSavePLC_Daten_GetClampMask(i, nClampMaskIndex);
	}

	/// <summary>
	/// Frees nodes the same way EraseIoSubtree does, but the nodes have no payload to destroy
	/// first.
	/// </summary>
	internal static void EraseKlSubtree(std.kl* e, std.ko* _Rootnode)
	{
		std.ko* i = (std.ko*)_Rootnode;
		if ((byte) (*(int *)((int)_Rootnode + 13)) == 0)
		{
			do
			{
				EraseKlSubtree(e, (std.ko*)*(int*)((int)i + 8));
				i = (std.ko*)*(int*)i;
				delete(_Rootnode);
				_Rootnode = i;
			}
			while ((byte) (*(int*)((int)i + 13)) == 0);
		}
	}

	internal static std.kp* GetKnTreeHead(std.kn* e, std.kp* i)
	{
		*(int*)i = *(int*)e;
		return i;
	}

	/// <summary>
	/// Comparison passed to the tree. It delegates to CMagazinePlaceIdent_Less and ignores e.
	/// </summary>
	internal static bool MagazinePlaceIdentLess(std.kr* e, CMagazinePlaceIdent* _Left, CMagazinePlaceIdent* _Right)
	{
		return CMagazinePlaceIdent_Less(_Left, _Right);
	}

	internal static bool KjIteratorEquals(std.kj* e, std.kj* _Right)
	{
		return *(int*)e == *(int*)_Right;
	}

	internal static std.kt* ConstructKtIterator(std.kt* e, std.kq* _Pnode, std.kx* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}

	/// <summary>
	/// Appends with a 352-byte stride and returns the index of the new element.
	/// </summary>
	internal static int AddContourClamp(ContourClampArray* e, CContourClamp* newElement)
	{
		int i = *(int*)((int)e + 8);
		if (i < 0)
		{
			AfxThrowInvalidArgException();
		}
		ContourClampArray_SetSize(e, i + 1, -1);
		CContourClamp_Assign((CContourClamp*)(i * 352 + *(int*)((int)e + 4)), newElement);
		return i;
	}

	/// <summary>
	/// Grow-on-demand assignment with a 16-byte stride. Index 3 in an empty array resizes it to 4
	/// first.
	/// </summary>
	internal static void SetMagazinePlaceIdentAtGrow(MagazinePlaceIdentArray* e, int nIndex, CMagazinePlaceIdent* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= *(int*)((int)e + 8))
		{
			MagazinePlaceIdentArray_SetSize(e, nIndex + 1, -1);
		}
		CMagazinePlaceIdent_Assign((CMagazinePlaceIdent*)(nIndex * 16 + *(int*)((int)e + 4)), newElement);
	}

	/// <summary>
	/// Bounds-checked access with a 224-byte stride.
	/// </summary>
	internal static CDatenSpanneinheit* GetDatenSpanneinheitAt(DatenSpanneinheitArray* e, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((int)e + 8))
		{
			return (CDatenSpanneinheit*)(nIndex * 224 + *(int*)((int)e + 4));
		}
		AfxThrowInvalidArgException();
		return (CDatenSpanneinheit*)0;
	}

	internal static CRuntimeClass* GetModuleClass6()
	{
		return ibc();
	}
}

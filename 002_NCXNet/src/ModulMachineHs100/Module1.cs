/*
 * Provides low-level helpers that work on native objects through raw pointers and fixed byte
 * offsets. They cover tree and list node allocation and release, bounds-checked access and growth
 * of typed arrays, COM VARIANT and BSTR wrappers, a pair of embedded coordinate systems, and GC
 * handles that let native structures refer to managed objects. The arrays share one layout, a data
 * pointer at offset 4 and an element count at offset 8, and each Add or SetAtGrow calls the type's
 * SetSize before it assigns into the slot. Pointers are held in 4-byte int slots throughout. The
 * last methods read or reset module-level startup state and raise module-load exceptions.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

namespace ModulMachineHs100;

internal partial class Module1
{
	/// <summary>
	/// Two iterators are equal when the first 4-byte words, which ConstructIterator fills with the
	/// node pointer, match; any other state is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(std.kc* self, std.kc* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Zeroes both header words, then stores the head node that AllocateHeadNode returns in the
	/// first word, so the tree starts with a head node and a zero second word.
	/// </summary>
	internal static unsafe std.kd* ConstructTree(std.kd* self, std.dj* _Parg, std.kp* _Al)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)self = AllocateHeadNode((std.kr*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(std.jv* self, std.jv* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(std.ju* self, std.ju* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe std.kg* ConstructTree(std.kg* self, std.di* _Parg, std.kl* _Al)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)self = AllocateHeadNode((std.kn*)self);
		return self;
	}

	/// <summary>
	/// Only releases the node's memory; it does not destroy any value held in the node.
	/// </summary>
	internal static unsafe void FreeNode(std.kn* self, std.km* _Pnode)
	{
		Module1.@delete((void*)_Pnode);
	}

	internal static unsafe void FreeNode(std.kr* self, std.kq* _Pnode)
	{
		Module1.@delete((void*)_Pnode);
	}

	/// <summary>
	/// Keeps only the node pointer in the iterator's first word; the list pointer is accepted but
	/// not stored, which is why IteratorEquals compares only that word.
	/// </summary>
	internal static unsafe std.ky* ConstructIterator(std.ky* self, std.kk* _Pnode, std.ko* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.kt* ConstructIterator(std.kt* self, std.kq* _Pnode, std.ks* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.kw* ConstructIterator(std.kw* self, std.km* _Pnode, std.ku* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// A count of zero returns null without allocating. The limit keeps _Count * 24 inside uint:
	/// 178956970 * 24 = 4294967280, while one more element would wrap around. Over the limit ptr
	/// stays null, so the same _Xbad_alloc path handles both overflow and a failed allocation.
	/// </summary>
	internal static unsafe std.km* AllocateNodes(uint _Count, std.km* _Val)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 178956970)
			{
				ptr = Module1.@new(_Count * 24);
			}

			if (ptr == null)
			{
				_Xbad_alloc();
				return null;
			}
		}

		return (std.km*)ptr;
	}

	/// <summary>
	/// Same scheme with 48-byte nodes: 89478485 * 48 = 4294967280 is the largest product that still
	/// fits in uint.
	/// </summary>
	internal static unsafe std.kq* AllocateNodes(uint _Count, std.kq* _Val)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 89478485)
			{
				ptr = Module1.@new(_Count * 48);
			}

			if (ptr == null)
			{
				_Xbad_alloc();
				return null;
			}
		}

		return (std.kq*)ptr;
	}

	/// <summary>
	/// Valid indexes are 0 up to the count at offset 8 minus one. The address is data pointer plus
	/// index times 208, so index 2 gives data + 416. Any other index goes to
	/// AfxThrowInvalidArgException, and null is returned only if that call comes back.
	/// </summary>
	internal static unsafe CTeilabschnitt* GetAt(TeilabschnittArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CTeilabschnitt*)(nIndex * 208 + *(int*)((nint)self + 4));
		}

		AfxThrowInvalidArgException();
		return null;
	}

	internal static unsafe void FreeNode(std.jz* self, std.km* _Newnode)
	{
		Module1.@delete((void*)_Newnode);
	}

	/// <summary>
	/// A tag of 2 stores the short as it is. Any other tag is checked against 11, and a mismatch is
	/// passed to _com_issue_error. For tag 11 the value becomes -1 for a nonzero sSrc and 0 for
	/// zero, because ~(-1) is 0.
	/// </summary>
	internal static unsafe _variant_t* ConstructVariant(_variant_t* self, short sSrc, ushort vtSrc)
	{
		switch (vtSrc)
		{
			case 2:
				break;
			default:
				if (vtSrc != 11)
				{
					_com_issue_error(-2147024809);
				}

				*(short*)self = 11;
				int num = -1;
				if (sSrc == 0)
				{
					num = ~num;
				}

				*(short*)((nint)self + 8) = (short)num;
				return self;
		}

		*(short*)self = 2;
		*(short*)((nint)self + 8) = sSrc;
		return self;
	}

	/// <summary>
	/// Has nothing to release. The empty Destroy overloads below do the same, while the _V1 and _V2
	/// overloads forward to their base type's destructor.
	/// </summary>
	internal static unsafe void Destroy(PROFIL_KENNDATEN_HS100* self)
	{
	}

	internal static unsafe void Destroy(CMagazinplatz_Hs100* self)
	{
		Module1.CMagazinplatz_Destruct((CMagazinplatz*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Auflagen* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_Saege* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_ProfilhoehenBreitenmessung* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_SpannerWz* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_Spanner* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_Transport* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_Kopfdaten* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_Drucker_Drehanschlag_Position* self)
	{
	}

	/// <summary>
	/// Casts the derived object to its base type and runs the base destructor, so all cleanup for
	/// this type happens there.
	/// </summary>
	internal static unsafe void Destroy(CXmlProfildaten_Auflagen_V1* self)
	{
		Module1.CXmlProfildaten_Auflagen_Destruct((CXmlProfildaten_Auflagen*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Saege_V1* self)
	{
		Module1.CXmlProfildaten_Saege_Destruct((CXmlProfildaten_Saege*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_ProfilhoehenBreitenmessung_V1* self)
	{
		Module1.CXmlProfildaten_ProfilhoehenBreitenmessung_Destruct((CXmlProfildaten_ProfilhoehenBreitenmessung*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_SpannerWz_V1* self)
	{
		Module1.CXmlProfildaten_SpannerWz_Destruct((CXmlProfildaten_SpannerWz*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Spanner_V1* self)
	{
		Module1.CXmlProfildaten_Spanner_Destruct((CXmlProfildaten_Spanner*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Transport_V1* self)
	{
		Module1.CXmlProfildaten_Transport_Destruct((CXmlProfildaten_Transport*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Kopfdaten_V1* self)
	{
		Module1.CXmlProfildaten_Kopfdaten_Destruct((CXmlProfildaten_Kopfdaten*)self);
	}

	/// <summary>
	/// Leaves the members alone; the release work runs through Destroy.
	/// </summary>
	internal static unsafe void DestroyMembers(CXmlProfildaten_Kopfdaten_V1* self)
	{
	}

	internal static unsafe void Destroy(CXmlProfildaten_Auflagen_V2* self)
	{
		Module1.CXmlProfildaten_Auflagen_Destruct((CXmlProfildaten_Auflagen*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Saege_V2* self)
	{
		Module1.CXmlProfildaten_Saege_Destruct((CXmlProfildaten_Saege*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_ProfilhoehenBreitenmessung_V2* self)
	{
		Module1.CXmlProfildaten_ProfilhoehenBreitenmessung_Destruct((CXmlProfildaten_ProfilhoehenBreitenmessung*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_SpannerWz_V2* self)
	{
		Module1.CXmlProfildaten_SpannerWz_Destruct((CXmlProfildaten_SpannerWz*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Spanner_V2* self)
	{
		Module1.CXmlProfildaten_Spanner_Destruct((CXmlProfildaten_Spanner*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Transport_V2* self)
	{
		Module1.CXmlProfildaten_Transport_Destruct((CXmlProfildaten_Transport*)self);
	}

	internal static unsafe void Destroy(CXmlProfildaten_Kopfdaten_V2* self)
	{
		Module1.CXmlProfildaten_Kopfdaten_Destruct((CXmlProfildaten_Kopfdaten*)self);
	}

	internal static unsafe void DestroyMembers(CXmlProfildaten_Kopfdaten_V2* self)
	{
	}

	internal static unsafe void Destroy(CToolDataArray* self)
	{
		Module1.ToolDataArray_Destruct((ToolDataArray*)self);
	}

	internal static unsafe void Destroy(CXmlToolTable* self)
	{
	}

	/// <summary>
	/// Deletes the buffer whose pointer is stored in the first word. The word is not cleared
	/// afterwards.
	/// </summary>
	internal static unsafe void FreeBuffer(std.lh* self)
	{
		Module1.@delete((void*)*(int*)self);
	}

	internal static unsafe std.lf* ConstructTree(std.lf* self, std.dj* _Parg, std.li* _Al)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)self = AllocateHeadNode((std.lj*)self);
		return self;
	}

	internal static unsafe void FreeNode(std.lj* self, std.lk* _Pnode)
	{
		Module1.@delete((void*)_Pnode);
	}

	/// <summary>
	/// Walks the tree the way std::map erases it. A zero byte at offset 13 marks a real node, and a
	/// nonzero byte marks the sentinel. For each node the right subtree, at offset 8, is erased by
	/// recursion, then the loop moves to the left child, at offset 0. Before the node is deleted,
	/// its CStringT at offset 16 is destroyed.
	/// </summary>
	internal static unsafe void EraseSubtree(std.lf* self, std.lk* _Rootnode)
	{
		std.lk* ptr = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseSubtree(self, (std.lk*)*(int*)((nint)ptr + 8));
				// The left child is read before the node is deleted, because the read would be
				// impossible once the memory is freed.
				ptr = (std.lk*)*(int*)ptr;
				Module1.CStringT_Destroy((ATL.CStringT*)((nint)_Rootnode + 16));
				Module1.@delete((void*)_Rootnode);
				_Rootnode = ptr;
			}
			while (*(sbyte*)((nint)ptr + 13) == 0);
		}
	}

	internal static unsafe std.lk* AllocateNodes(uint _Count, std.lk* _Val)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (_Count <= 178956970)
			{
				ptr = Module1.@new(_Count * 24);
			}

			if (ptr == null)
			{
				_Xbad_alloc();
				return null;
			}
		}

		return (std.lk*)ptr;
	}

	/// <summary>
	/// Uses the same bounds check as the other GetAt overloads, with 608-byte elements; index 1
	/// gives data + 608.
	/// </summary>
	internal static unsafe CToolData* GetAt(ToolDataArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CToolData*)(nIndex * 608 + *(int*)((nint)self + 4));
		}

		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Does no initialization and just returns the object.
	/// </summary>
	internal static unsafe CSecureFunctionsWrapper* Construct(CSecureFunctionsWrapper* self)
	{
		return self;
	}

	internal static unsafe void Destroy(CSecureFunctionsWrapper* self)
	{
	}

	/// <summary>
	/// VariantClear releases whatever the variant owns and resets it.
	/// </summary>
	internal static unsafe void Destroy(ATL.CComVariant* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	/// <summary>
	/// The word at offset 4 caches an ANSI copy and starts out null, and the counter at offset 8
	/// starts at 1. With fCopy and a non-null bstr, the string is duplicated by its byte length, so
	/// embedded zeros survive. Otherwise the given BSTR pointer is adopted as it is.
	/// </summary>
	internal static unsafe _bstr_t.Data_t* ConstructBstrData(_bstr_t.Data_t* self, ushort* bstr, [MarshalAs(UnmanagedType.U1)] bool fCopy)
	{
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 1;
		if (fCopy && bstr != null)
		{
			ushort* ptr = SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
			*(int*)self = (int)ptr;
			if (ptr == null)
			{
				_com_issue_error(-2147024882);
				*(int*)self = (int)bstr;
			}
		}
		else
		{
			*(int*)self = (int)bstr;
		}

		return self;
	}

	/// <summary>
	/// Converts lazily: the first call builds the ANSI string from the BSTR and caches it at offset
	/// 4, and later calls return the cached pointer without converting again.
	/// </summary>
	internal static unsafe sbyte* GetAnsiString(_bstr_t.Data_t* self)
	{
		if (*(int*)((nint)self + 4) == 0)
		{
			*(int*)((nint)self + 4) = (int)ConvertBSTRToString((ushort*)*(int*)self);
		}

		return (sbyte*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// With fCopy, VariantCopy makes a deep copy and a negative HRESULT is passed to
	/// _com_issue_error. Without it, the 16 bytes are moved and the source's tag is set to 0,
	/// leaving it empty so clearing it later does not release what was moved.
	/// </summary>
	internal static unsafe _variant_t* ConstructVariant(_variant_t* self, tagVARIANT* varSrc, [MarshalAs(UnmanagedType.U1)] bool fCopy)
	{
		if (fCopy)
		{
			VariantInit((tagVARIANT*)self);
			int num = VariantCopy((tagVARIANT*)self, varSrc);
			if (num < 0)
			{
				_com_issue_error(num);
			}
		}
		else
		{
			memcpy_s((void*)self, 16u, (void*)varSrc, 16u);
			*(short*)varSrc = 0;
		}

		return self;
	}

	/// <summary>
	/// Accepts tags 3, 10 and 11 and passes any other tag to _com_issue_error. Tags 3 and 10 store
	/// the int at offset 8. Tag 11 stores -1 for a nonzero lSrc and 0 for zero as a short.
	/// </summary>
	internal static unsafe _variant_t* ConstructVariant(_variant_t* self, int lSrc, ushort vtSrc)
	{
		switch (vtSrc)
		{
			case 3:
				break;
			default:
				if (vtSrc != 10 && vtSrc != 11)
				{
					_com_issue_error(-2147024809);
				}

				break;
			case 10:
				break;
		}

		if (vtSrc != 10)
		{
			if (vtSrc == 11)
			{
				*(short*)self = 11;
				int num = -1;
				if (lSrc == 0)
				{
					num = ~num;
				}

				*(short*)((nint)self + 8) = (short)num;
			}
			else
			{
				*(short*)self = 3;
				*(int*)((nint)self + 8) = lSrc;
			}
		}
		else
		{
			*(short*)self = 10;
			*(int*)((nint)self + 8) = lSrc;
		}

		return self;
	}

	/// <summary>
	/// Byte 9 acts as a one-way flag: SetFlag sets it to 1 and nothing here clears it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFlagSet(CCamXmlData* self)
	{
		return *(sbyte*)((nint)self + 9) != 0;
	}

	internal static unsafe void SetFlag(CCamXmlData* self)
	{
		*(sbyte*)((nint)self + 9) = 1;
	}

	/// <summary>
	/// Checks for overflow before adding. With tLeft = 4294967290 and tRight = 10, the room left is
	/// 5, which is less than 10, so AtlThrowImpl is called and result stays 0 if it returns; 5 + 7
	/// returns 12.
	/// </summary>
	internal static uint SafeAdd(uint tLeft, uint tRight)
	{
		uint result = 0;
		if (uint.MaxValue - tLeft >= tRight)
		{
			result = tLeft + tRight;
		}
		else
		{
			AtlThrowImpl(-2147024362);
		}

		return result;
	}

	/// <summary>
	/// When the current tag is 3 or 10, only the value at offset 8 is overwritten and the tag is
	/// kept. Tag 11 is kept too and receives -1 or 0. Any other tag is cleared with VariantClear
	/// first, so owned data is released before the variant becomes tag 3.
	/// </summary>
	internal static unsafe _variant_t* AssignVariant(_variant_t* self, int lSrc)
	{
		ushort num = *(ushort*)self;
		if (num != 3)
		{
			if (num != 10)
			{
				if (num == 11)
				{
					int num2 = -1;
					if (lSrc == 0)
					{
						num2 = ~num2;
					}

					*(short*)((nint)self + 8) = (short)num2;
				}
				else
				{
					int num2 = VariantClear((tagVARIANT*)self);
					if (num2 < 0)
					{
						_com_issue_error(num2);
					}

					*(short*)self = 3;
					*(int*)((nint)self + 8) = lSrc;
				}

				return self;
			}
		}

		*(int*)((nint)self + 8) = lSrc;

		return self;
	}

	/// <summary>
	/// Tags 5 and 7 both hold a double at offset 8, so the new value is written in place and the
	/// tag kept. Any other variant is cleared and retagged 5.
	/// </summary>
	internal static unsafe _variant_t* AssignVariant(_variant_t* self, double dblSrc)
	{
		ushort num = *(ushort*)self;
		if (num != 5)
		{
			if (num != 7)
			{
				int num2 = VariantClear((tagVARIANT*)self);
				if (num2 < 0)
				{
					_com_issue_error(num2);
				}

				*(short*)self = 5;
				*(double*)((nint)self + 8) = dblSrc;
				return self;
			}
		}

		*(double*)((nint)self + 8) = dblSrc;
		return self;
	}

	/// <summary>
	/// Clears and retags only when the variant is not already tag 11. The value is then -1 for true
	/// and 0 for false.
	/// </summary>
	internal static unsafe _variant_t* AssignVariant(_variant_t* self, [MarshalAs(UnmanagedType.U1)] bool boolSrc)
	{
		if (*(ushort*)self != 11)
		{
			int num = VariantClear((tagVARIANT*)self);
			if (num < 0)
			{
				_com_issue_error(num);
			}

			*(short*)self = 11;
		}

		int num2 = -1;
		if (!boolSrc)
		{
			num2 = ~num2;
		}

		*(short*)((nint)self + 8) = (short)num2;

		return self;
	}

	/// <summary>
	/// The three coordinates sit 32 bytes apart, at offsets 16, 48 and 80.
	/// </summary>
	internal static unsafe void SetX(CCamVector* self, double dValue)
	{
		*(double*)((nint)self + 16) = dValue;
	}

	internal static unsafe void SetY(CCamVector* self, double dValue)
	{
		*(double*)((nint)self + 48) = dValue;
	}

	internal static unsafe void SetZ(CCamVector* self, double dValue)
	{
		*(double*)((nint)self + 80) = dValue;
	}

	/// <summary>
	/// Returns true only when the two ints at offsets 0 and 4 match and CStringT_Compare on the
	/// strings at offset 8 returns 0. The num and num2 steps just turn that compare result into the
	/// boolean.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IdentifierEquals(CCoordinateSystemIdentifer* self, CCoordinateSystemIdentifer* CoordinateSystemIdentifer)
	{
		if (*(int*)self != *(int*)CoordinateSystemIdentifer)
		{
			return false;
		}

		if (*(int*)((nint)self + 4) != *(int*)((nint)CoordinateSystemIdentifer + 4))
		{
			return false;
		}

		int num;
		if (CStringT_Compare((ATL.CStringT*)((nint)self + 8), CStringT_GetString((ATL.CStringT*)((nint)CoordinateSystemIdentifer + 8))) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}

		int num2;
		if (num == 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}

		return num2 != 0;
	}

	/// <summary>
	/// The origin system is embedded at offset 8. It is overwritten and then recomputed with
	/// CCoordinateSystem_Update. The method returns true in every case.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetOrigin(CTwinCoordinateSystem* self, CCoordinateSystem* Origin_CoordinateSystem)
	{
		CCoordinateSystem* ptr = (CCoordinateSystem*)((nint)self + 8);
		CCoordinateSystem_Assign(ptr, Origin_CoordinateSystem);
		CCoordinateSystem_Update(ptr);
		return true;
	}

	/// <summary>
	/// The pointer at offset 936 is read before the assignment and written back after it, so its
	/// value survives CCoordinateSystem_Assign on the zero-point system embedded at offset 480. The
	/// system is then updated, and the method returns true in every case.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetZeroPoint(CTwinCoordinateSystem* self, CCoordinateSystem* ZeroPoint_CoordinateSystem)
	{
		CCoordinateSystem* ptr = (CCoordinateSystem*)*(int*)((nint)self + 936);
		CCoordinateSystem* zeroPoint = (CCoordinateSystem*)((nint)self + 480);
		CCoordinateSystem_Assign(zeroPoint, ZeroPoint_CoordinateSystem);
		*(int*)((nint)self + 936) = (int)ptr;
		CCoordinateSystem_Update(zeroPoint);
		return true;
	}

	/// <summary>
	/// Returns the address of the embedded system, not a copy, so changes made through it affect
	/// this object.
	/// </summary>
	internal static unsafe CCoordinateSystem* GetOriginSystem(CTwinCoordinateSystem* self)
	{
		return (CCoordinateSystem*)((nint)self + 8);
	}

	internal static unsafe CCoordinateSystem* GetZeroPointSystem(CTwinCoordinateSystem* self)
	{
		return (CCoordinateSystem*)((nint)self + 480);
	}

	internal static unsafe void Destroy(CWandungArray* self)
	{
		WandungArray_Destruct((WandungArray*)self);
	}

	internal static unsafe void Destroy(CWandung* self)
	{
		CVektor_Destruct((CVektor*)((nint)self + 8));
	}

	internal static unsafe void Destroy(CXmlShiftCut* self)
	{
		CXml_Base_Destruct((CXml_Base*)self);
	}

	/// <summary>
	/// Returns the pointer stored at offset 848 as it is, without any null check.
	/// </summary>
	internal static unsafe CProfilDatenListe* GetProfilDatenListe(CGlobalMachineManager* self)
	{
		return (CProfilDatenListe*)*(int*)((nint)self + 848);
	}

	/// <summary>
	/// Scans the string at offset 40 as optional spaces, an optional sign, digits, an optional dot,
	/// digits, and optional spaces, and requires the terminator at the end. At least one digit must
	/// appear before or after the dot. So " -12.5 ", "5." and ".5" pass, while "", "+", "." and
	/// "1e3" fail.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNumeric(CXmlParameter* self)
	{
		CXmlParameter* ptr = (CXmlParameter*)((nint)self + 40);
		if (CStringT_IsEmpty((ATL.CStringT*)ptr))
		{
			return false;
		}

		sbyte* ptr2 = CStringT_GetString((ATL.CStringT*)ptr);
		bool flag = false;
		if (isspace(*ptr2) != 0)
		{
			do
			{
				ptr2++;
			}
			while (isspace(*ptr2) != 0);
		}

		sbyte b = *ptr2;
		if (b == 45 || b == 43)
		{
			ptr2++;
		}

		if (isdigit(*ptr2) != 0)
		{
			flag = true;
			do
			{
				ptr2++;
			}
			while (isdigit(*ptr2) != 0);
		}

		if (*ptr2 == 46)
		{
			ptr2++;
		}

		// flag records digits before the dot; without them, a digit must follow the dot.
		if (!flag && isdigit(*ptr2) == 0)
		{
			return false;
		}

		if (isdigit(*ptr2) != 0)
		{
			do
			{
				ptr2++;
			}
			while (isdigit(*ptr2) != 0);
		}

		if (isspace(*ptr2) != 0)
		{
			do
			{
				ptr2++;
			}
			while (isspace(*ptr2) != 0);
		}

		return (byte)(*ptr2 == 0 ? 1 : 0) != 0;
	}

	/// <summary>
	/// Always runs the destructor. Memory is deleted only when bit 0 of flags is set, and self is
	/// returned in both cases.
	/// </summary>
	internal static unsafe void* DestroyAndDelete(COldMacroData* self, uint flags)
	{
		COldMacroData_Destruct(self);
		if ((flags & 1) != 0)
		{
			Module1.@delete((void*)self);
		}

		return (void*)self;
	}

	/// <summary>
	/// Appends at the current count and returns that index. With a count of 3, SetSize grows the
	/// array to 4 and element 3 is assigned at data + 96, since elements are 32 bytes.
	/// </summary>
	internal static unsafe int Add(VektorArray* self, CVektor* newElement)
	{
		int num = *(int*)((nint)self + 8);
		if (num < 0)
		{
			AfxThrowInvalidArgException();
		}

		// SetSize may move the buffer, so the data pointer at offset 4 is read again only after
		// this call.
		VektorArray_SetSize(self, num + 1, -1);
		CVektor_Assign((CVektor*)(num * 32 + *(int*)((nint)self + 4)), newElement);
		return num;
	}

	internal static unsafe int Add(MachiningSettingArray* self, CMachiningSetting* newElement)
	{
		int num = *(int*)((nint)self + 8);
		if (num < 0)
		{
			AfxThrowInvalidArgException();
		}

		MachiningSettingArray_SetSize(self, num + 1, -1);
		CMachiningSetting_Assign((CMachiningSetting*)(num * 96 + *(int*)((nint)self + 4)), newElement);
		return num;
	}

	internal static unsafe CPresetting* GetAt(PresettingArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CPresetting*)(nIndex * 64 + *(int*)((nint)self + 4));
		}

		AfxThrowInvalidArgException();
		return null;
	}

	internal static unsafe CWandung* GetAt(WandungArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CWandung*)(nIndex * 40 + *(int*)((nint)self + 4));
		}

		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Shrinks the array to zero elements through SetSize.
	/// </summary>
	internal static unsafe void RemoveAll(GeoCurveElementArray* self)
	{
		GeoCurveElementArray_SetSize(self, 0, -1);
	}

	internal static unsafe int Add(GeoCurveElementArray* self, CGeoCurveElement* newElement)
	{
		int num = *(int*)((nint)self + 8);
		if (num < 0)
		{
			AfxThrowInvalidArgException();
		}

		GeoCurveElementArray_SetSize(self, num + 1, -1);
		CGeoCurveElement_Assign((CGeoCurveElement*)(num * 536 + *(int*)((nint)self + 4)), newElement);
		return num;
	}

	internal static unsafe CGeoCurveElement* GetAt(GeoCurveElementArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CGeoCurveElement*)(nIndex * 536 + *(int*)((nint)self + 4));
		}

		AfxThrowInvalidArgException();
		return null;
	}

	internal static unsafe int Add(TeilabschnittArray* self, CTeilabschnitt* newElement)
	{
		int num = *(int*)((nint)self + 8);
		if (num < 0)
		{
			AfxThrowInvalidArgException();
		}

		TeilabschnittArray_SetSize(self, num + 1, -1);
		CTeilabschnitt_Assign((CTeilabschnitt*)(num * 208 + *(int*)((nint)self + 4)), newElement);
		return num;
	}

	internal static unsafe CVektor* GetAt(VektorArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CVektor*)(nIndex * 32 + *(int*)((nint)self + 4));
		}

		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Grows the array only when nIndex is at or past the count, so nIndex 5 on a 3-element array
	/// first resizes to 6. A lower index just overwrites its element. Negative indexes go to
	/// AfxThrowInvalidArgException.
	/// </summary>
	internal static unsafe void SetAtGrow(VektorArray* self, int nIndex, CVektor* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}

		if (nIndex >= *(int*)((nint)self + 8))
		{
			VektorArray_SetSize(self, nIndex + 1, -1);
		}

		CVektor_Assign((CVektor*)(nIndex * 32 + *(int*)((nint)self + 4)), newElement);
	}

	internal static unsafe void SetAtGrow(MachiningSettingArray* self, int nIndex, CMachiningSetting* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}

		if (nIndex >= *(int*)((nint)self + 8))
		{
			MachiningSettingArray_SetSize(self, nIndex + 1, -1);
		}

		CMachiningSetting_Assign((CMachiningSetting*)(nIndex * 96 + *(int*)((nint)self + 4)), newElement);
	}

	internal static unsafe void SetAtGrow(PresettingArray* self, int nIndex, CPresetting* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}

		if (nIndex >= *(int*)((nint)self + 8))
		{
			PresettingArray_SetSize(self, nIndex + 1, -1);
		}

		CPresetting_Assign((CPresetting*)(nIndex * 64 + *(int*)((nint)self + 4)), newElement);
	}

	/// <summary>
	/// Elements are 72 bytes: the first part is assigned as a CPresetting, and the extra double at
	/// offset 64 is copied by hand.
	/// </summary>
	internal static unsafe void SetAtGrow(ProfilePresettingArray* self, int nIndex, CProfilePresetting* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}

		if (nIndex >= *(int*)((nint)self + 8))
		{
			ProfilePresettingArray_SetSize(self, nIndex + 1, -1);
		}

		CProfilePresetting* ptr = (CProfilePresetting*)(nIndex * 72 + *(int*)((nint)self + 4));
		CPresetting_Assign((CPresetting*)ptr, (CPresetting*)newElement);
		*(double*)((nint)ptr + 64) = *(double*)((nint)newElement + 64);
	}

	internal static unsafe void SetAtGrow(CamParameterArray* self, int nIndex, CCamParameter* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}

		if (nIndex >= *(int*)((nint)self + 8))
		{
			CamParameterArray_SetSize(self, nIndex + 1, -1);
		}

		CCamParameter_Assign((CCamParameter*)(nIndex * 32 + *(int*)((nint)self + 4)), newElement);
	}

	/// <summary>
	/// Each 40-byte element holds a double at offset 0 and a CVektor at offset 8, and the two are
	/// copied separately.
	/// </summary>
	internal static unsafe void SetAtGrow(WandungArray* self, int nIndex, CWandung* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}

		if (nIndex >= *(int*)((nint)self + 8))
		{
			WandungArray_SetSize(self, nIndex + 1, -1);
		}

		CWandung* ptr = (CWandung*)(nIndex * 40 + *(int*)((nint)self + 4));
		*(double*)ptr = *(double*)newElement;
		CVektor_Assign((CVektor*)((nint)ptr + 8), (CVektor*)((nint)newElement + 8));
	}

	/// <summary>
	/// Does the same bounds-checked address calculation as GetAt for this array type.
	/// </summary>
	internal static unsafe CGeoCurveElement* ElementAt(GeoCurveElementArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CGeoCurveElement*)(nIndex * 536 + *(int*)((nint)self + 4));
		}

		AfxThrowInvalidArgException();
		return null;
	}

	internal static unsafe void SetAtGrow(GeoCurveElementArray* self, int nIndex, CGeoCurveElement* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}

		if (nIndex >= *(int*)((nint)self + 8))
		{
			GeoCurveElementArray_SetSize(self, nIndex + 1, -1);
		}

		CGeoCurveElement_Assign((CGeoCurveElement*)(nIndex * 536 + *(int*)((nint)self + 4)), newElement);
	}

	/// <summary>
	/// With bSetDefault, both embedded systems are reset and the pointer at offset 936 is pointed
	/// at the origin system. The reference system pointer at offset 464 is stored in either case.
	/// </summary>
	internal static unsafe void InitializeSystems(CTwinCoordinateSystem* self, CCoordinateSystem* pReferenceCoordinateSystem, [MarshalAs(UnmanagedType.U1)] bool bSetDefault)
	{
		if (bSetDefault)
		{
			CCoordinateSystem_SetDefault((CCoordinateSystem*)((nint)self + 480));
			CCoordinateSystem* ptr = (CCoordinateSystem*)((nint)self + 8);
			CCoordinateSystem_SetDefault(ptr);
			*(int*)((nint)self + 936) = (int)ptr;
		}

		*(int*)((nint)self + 464) = (int)pReferenceCoordinateSystem;
	}

	/// <summary>
	/// Flips byte 36 of each system. CCoordinateSystem_Update runs after each flip, so each system
	/// is updated on its own new state.
	/// </summary>
	internal static unsafe void ToggleSystemFlags(CTwinCoordinateSystem* self)
	{
		CCoordinateSystem* ptr = (CCoordinateSystem*)((nint)self + 8);
		*(sbyte*)((nint)ptr + 36) = (sbyte)(*(byte*)((nint)ptr + 36) == 0 ? 1 : 0);
		CCoordinateSystem_Update(ptr);
		CCoordinateSystem* ptr2 = (CCoordinateSystem*)((nint)self + 480);
		*(sbyte*)((nint)ptr2 + 36) = (sbyte)(*(byte*)((nint)ptr2 + 36) == 0 ? 1 : 0);
		CCoordinateSystem_Update(ptr2);
	}

	/// <summary>
	/// Copy-constructs pStab into a new 504-byte block. The finally block deletes the block only if
	/// the copy constructor threw, because constructed is still false then. If the allocation
	/// returned null, null is appended. SetAtGrow at the current count adds the entry at the end,
	/// and the method returns true in every case.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AddProfile(CXml_McNew_ProfileListElement* self, CStab* pStab)
	{
		CStab* ptr = (CStab*)Module1.@new(504u);
		bool constructed = false;
		CStab* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.CStab_CopyConstruct(ptr, pStab);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteBlock), (void*)ptr);
			}
		}

		Module1.CObArray_SetAtGrow((CObArray*)((nint)self + 24), *(int*)((nint)self + 24 + 8), (CObject*)result);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AddProfile(CXmlMcNew* self, CStab* pStab)
	{
		// Forwards to the profile list element embedded at offset 24.
		return AddProfile((CXml_McNew_ProfileListElement*)((nint)self + 24), pStab);
	}

	internal static double GetGlobalValue()
	{
		return Module1.dek;
	}

	/// <summary>
	/// Creates a normal GCHandle with no target yet and keeps its pointer in the first word.
	/// AllocHandle must run before SetTarget or GetTarget, and FreeHandle ends the handle's life.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe gcroot_CWindowPositioning* AllocHandle(gcroot_CWindowPositioning* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc((object)null);
		*(int*)self = (int)value.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(gcroot_CWindowPositioning* self)
	{
		// Rebuilds the GCHandle from the stored word, frees it, and then zeroes the word.
		IntPtr intPtr = new IntPtr(*(int*)self);

		GCHandle gCHandle = (GCHandle)intPtr;

		gCHandle.Free();
		*(int*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_CWindowPositioning* SetTarget(gcroot_CWindowPositioning* self, CWindowPositioning t)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);

		GCHandle gCHandle = (GCHandle)intPtr;

		gCHandle.Target = t;
		return self;
	}

	[SecuritySafeCritical]
	internal static unsafe CWindowPositioning GetTarget(gcroot_CWindowPositioning* self)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);

		GCHandle gCHandle = (GCHandle)intPtr;

		return (CWindowPositioning)gCHandle.Target;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_WindowResolution* AllocHandle(gcroot_WindowResolution* self)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc((object)null);
		*(int*)self = (int)value.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(gcroot_WindowResolution* self)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);

		GCHandle gCHandle = (GCHandle)intPtr;

		gCHandle.Free();
		*(int*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_WindowResolution* SetTarget(gcroot_WindowResolution* self, WindowResolution t)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);

		GCHandle gCHandle = (GCHandle)intPtr;

		gCHandle.Target = t;
		return self;
	}

	/// <summary>
	/// A reason of uint.MaxValue means none has been recorded, and the method returns true.
	/// Otherwise it returns false only while the recorded reason is 0 or 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsOutsideLoaderLock()
	{
		int num;
		if (Module1.__native_dllmain_reason == uint.MaxValue)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}

		if ((byte)num == 0)
		{
			return true;
		}

		int result;
		if ((byte)((Module1.__native_dllmain_reason == 1u) ? 1 : 0) == 0 && (byte)((Module1.__native_dllmain_reason == 0u) ? 1 : 0) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}

		return (byte)result != 0;
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Copies a native GUID field by field: a 4-byte value, two 2-byte values and eight single
	/// bytes, in memory order.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		Guid result =
			new Guid(*(uint*)guid, *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6),
				*(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10),
				*(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13),
				*(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
		return result;
	}

	[SecuritySafeCritical]
	internal static unsafe int DefaultDomainCallback(void* cookie)
	{
		// Touches a boxed value and reports success with 0; the cookie is not used.
		GC.KeepAlive((object)int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int result;
		if (HasPerProcess() && !Module1.InitializedPerProcess || HasNative() && !Module1.InitializedNative && Module1.__native_startup_state == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}

		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetInitializedFlag()
	{
		return Module1.dgr;
	}

	/// <summary>
	/// These reset methods set module-level counters, a flag and progress states back to their
	/// starting values.
	/// </summary>
	internal static void ResetFirstCounter()
	{
		Module1.dgi = 0;
	}

	internal static void ResetSecondCounter()
	{
		Module1.dfy = 0;
	}

	internal static void ResetFlag()
	{
		Module1.dgd = false;
	}

	internal static void ResetProgressA()
	{
		Module1.dgl = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetProgressB()
	{
		Module1.dgg = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetProgressC()
	{
		Module1.dgo = CrtImplementationDetails.Progress.State.NotStarted;
	}
}

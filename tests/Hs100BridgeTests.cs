/*
 * Tests the Hs100 native bridge in Module1 on raw records allocated from NativeHeap, which come
 * back zeroed. The small helpers New, Fill and Same allocate, stamp and compare those bytes, and
 * each test writes fields at fixed offsets before calling a bridge function. The tests cover feed
 * rates from a tool record, bounds-checked array access and growth, reference-counted _bstr_t
 * data, copies of curve elements and presettings, strings owned by variants, archive round trips,
 * tool types per work unit and freeing a contour tree. The last two tests show a freed block by
 * getting the same address back from the next allocation of that size.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// The Hs100 native bridge (src/Module1.cs, src/Module1.Serialization.cs) on records from the stand-in
/// heap.
/// </summary>
public unsafe class Hs100BridgeTests
{
	/// <summary>
	/// The byte size is given explicitly and follows the native record, not sizeof(T).
	/// </summary>
	private static T* New<T>(int size) where T : unmanaged => (T*)NativeHeap.Alloc((uint)size);

	/// <summary>
	/// Writes value into count bytes starting at offset. A count of zero writes nothing.
	/// </summary>
	private static void Fill(void* p, int offset, int count, byte value)
	{
		for (int i = 0; i < count; i++)
		{
			((byte*)p)[offset + i] = value;
		}
	}

	/// <summary>
	/// Compares count bytes one by one. It is true for a count of zero.
	/// </summary>
	private static bool Same(void* a, void* b, int count)
	{
		for (int i = 0; i < count; i++)
		{
			if (((byte*)a)[i] != ((byte*)b)[i])
			{
				return false;
			}
		}
		return true;
	}

	[Fact]
	public void FeedRatesFollowTheToolProductionType()
	{
		CToolData* tool = New<CToolData>(608);
		tool->m_dToolProductionLeistung = 100;
		tool->m_dToolProductionLeafting = 50;
		double fraes, bohr;
		int[] types = { 1, 2, 4 };
		// Each row lists the drilling rate and then the milling rate. Each value is the source
		// rate times 1000/60 rounded to two places: Leistung 100 gives 1666.67 and Leafting 50
		// gives 833.33. Type 1 uses Leistung for both, type 4 uses Leafting for both, and type 2
		// splits them.
		double[,] expected = { { 1666.67, 1666.67 }, { 1666.67, 833.33 }, { 833.33, 833.33 } };
		for (int i = 0; i < types.Length; i++)
		{
			tool->m_nToolProductionTyp = types[i];
			Assert.True(Module1.GetFeedRatesFromToolData(&fraes, &bohr, tool));
			Assert.Equal(expected[i, 0], bohr);
			Assert.Equal(expected[i, 1], fraes);
		}
		tool->m_dToolProductionLeistung = 600;
		tool->m_nToolProductionTyp = 5;
		// Type 5 takes drilling from Leistung, so 600 gives 10000.
		Assert.True(Module1.GetFeedRatesFromToolData(&fraes, &bohr, tool));
		Assert.Equal(10000.0, bohr);
		tool->m_nToolProductionTyp = 8;
		// An unknown production type returns false and zeroes both outputs.
		Assert.False(Module1.GetFeedRatesFromToolData(&fraes, &bohr, tool));
		Assert.Equal(0.0, bohr);
		Assert.Equal(0.0, fraes);
	}

	[Fact]
	public void ElementAccessIsBoundsChecked()
	{
		// Three profiles appended by the program; each index reaches the pointer kept in its 4-byte slot.
		CXmlMcNew* mcNew = New<CXmlMcNew>(80);
		CStab* stab = New<CStab>(504);
		for (int i = 0; i < 3; i++)
		{
			ModulMachineHs100.Module1.AddProfile(mcNew, stab);
		}
		// The object array sits 48 bytes into the CXmlMcNew. Its second int is the data pointer,
		// which holds one 4-byte slot per profile.
		CObArray* array = (CObArray*)((byte*)mcNew + 48);
		int* slots = (int*)*((int*)array + 1);
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(slots[i], *(int*)Module1.CObArray_ElementAt(array, i));
		}
		// Index 3 equals the size and -1 is negative, so both throw ArgumentException.
		Assert.Throws<ArgumentException>(() => Module1.CObArray_ElementAt(array, 3));
		Assert.Throws<ArgumentException>(() => Module1.CObArray_ElementAt(array, -1));

		ProdTableItemArray* items = New<ProdTableItemArray>(20);
		CProdTableItem* item = New<CProdTableItem>(8);
		Module1.SetText(&item->strCamFileName, "bar.cam");
		item->lProduction_number = 42;
		Assert.Throws<ArgumentException>(() => Module1.ProdTableItemArray_SetAtGrow(items, -1, item));
		// Setting index 2 of an empty array grows it to 3. The gap at index 1 stays zeroed, and
		// the element gets its own copy of the file-name string.
		Module1.ProdTableItemArray_SetAtGrow(items, 2, item);
		Assert.Equal(3, items->m_nSize);
		Assert.Equal("bar.cam", new string(Module1.CStringT_GetString(&items->m_pData[2].strCamFileName)));
		Assert.Equal(42, items->m_pData[2].lProduction_number);
		Assert.NotEqual(*(int*)&item->strCamFileName, *(int*)&items->m_pData[2].strCamFileName);
		Assert.Equal(0, items->m_pData[1].lProduction_number);
	}

	[Fact]
	public void BstrDataIsReleasedAtTheLastReference()
	{
		_bstr_t* first = New<_bstr_t>(4);
		_bstr_t* second = New<_bstr_t>(4);
		string text = new string('x', 333);
		fixed (char* s = text)
		{
			Module1._bstr_t_Construct(first, (ushort*)s);
		}
		// A _bstr_t holds only the Data_t pointer. Slot 0 is the wide text, slot 1 the narrow text
		// and slot 2 the reference count, which starts at 1.
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)*(int*)first;
		int* slots = (int*)data;
		Assert.Equal(1, slots[2]);
		char* wide = (char*)slots[0];
		Assert.Equal(text, new string(wide));
		// A narrow buffer is planted in slot 1 so that its release can be seen later.
		byte* narrow = (byte*)NativeHeap.Alloc(1001);
		slots[1] = (int)narrow;

		// Assign shares the data and raises the count to 2. Release then returns the remaining
		// count, 1, and frees neither text.
		_bstr_t.Assign(second, first);
		Assert.Equal(2, slots[2]);
		Assert.Equal(1u, Module1._bstr_t_Data_t_Release(data));
		Assert.Equal(text, new string(wide));
		Assert.Equal((int)narrow, slots[1]);

		// Dropping the last reference frees both texts and clears the pointer in second.
		Module1._bstr_t_Destruct(second);
		Assert.Equal(0, *(int*)second);
		// Both strings went back to the heap, which hands their blocks out again.
		Assert.True(NativeHeap.Alloc(1001) == narrow);
		// The wide text points past a 4-byte length prefix. Its block is 4 + 333 * 2 + 2 = 672
		// bytes, including the 2-byte terminator.
		Assert.True(NativeHeap.Alloc(4 + 333 * 2 + 2) == (byte*)wide - 4);
	}

	[Fact]
	public void CurveElementIsCopiedByItsType()
	{
		CGeoCurveElement* source = New<CGeoCurveElement>(536);
		// The first 8 bytes are left alone. The rest of the source is stamped 0x11, and each
		// target is stamped 0xAA, so copied bytes can be told apart.
		Fill(source, 8, 528, 0x11);
		foreach (int type in new[] { 1, 2, 3 })
		{
			CGeoCurveElement* target = New<CGeoCurveElement>(536);
			Fill(target, 8, 528, 0xAA);
			source->m_nGeoElementType = type;
			Assert.True(Module1.CGeoCurveElement_Assign(target, source) == target);
			Assert.Equal(type, target->m_nGeoElementType);
			// Type 1 copies only the 312 bytes from offset 8, type 2 copies only the 208-byte line
			// element at 328, and type 3 copies neither, so the target keeps 0xAA in both parts.
			// The type itself is copied in every case.
			Assert.Equal(type == 1, Same((byte*)target + 8, (byte*)source + 8, 312));
			Assert.Equal(type == 2, Same(&target->m_LineElement, &source->m_LineElement, 208));
			Assert.Equal(type != 1, ((byte*)target)[8] == 0xAA);
			Assert.Equal(type != 2, ((byte*)target)[328] == 0xAA);
		}
	}

	[Fact]
	public void PresettingCopiesItsArrays()
	{
		CPresetting* source = New<CPresetting>(64);
		ClampPresettingArray* clamps = (ClampPresettingArray*)&source->m_ClampPresetting_Array;
		MachiningSettingArray* machinings = (MachiningSettingArray*)&source->m_Machining_Array;
		VektorArray* profile = (VektorArray*)&source->m_Profile;
		// A grow-by of -1 is passed with every size.
		Module1.ClampPresettingArray_SetSize(clamps, 2, -1);
		Module1.MachiningSettingArray_SetSize(machinings, 1, -1);
		Module1.VektorArray_SetSize(profile, 3, -1);
		for (int i = 0; i < 2; i++)
		{
			clamps->m_pData[i].m_dClampPosition = 100 + i;
			*(double*)&clamps->m_pData[i] = 7;
		}
		// The single machining entry is 96 bytes, and the profile is three vectors of 32 bytes
		// each.
		Fill(machinings->m_pData, 0, 96, 0x22);
		Fill(profile->m_pData, 0, 96, 0x33);

		CPresetting* target = New<CPresetting>(64);
		Assert.True(Module1.CPresetting_Assign(target, source) == target);
		ClampPresettingArray* targetClamps = (ClampPresettingArray*)&target->m_ClampPresetting_Array;
		Assert.Equal(2, targetClamps->m_nSize);
		Assert.Equal(101.0, targetClamps->m_pData[1].m_dClampPosition);
		Assert.Equal(0.0, *(double*)&targetClamps->m_pData[1]);
		Assert.Equal(1, ((MachiningSettingArray*)&target->m_Machining_Array)->m_nSize);
		Assert.True(Same(((MachiningSettingArray*)&target->m_Machining_Array)->m_pData, machinings->m_pData, 96));
		Assert.Equal(3, ((VektorArray*)&target->m_Profile)->m_nSize);
		Assert.True(Same(((VektorArray*)&target->m_Profile)->m_pData, profile->m_pData, 96));
	}

	[Fact]
	public void VariantAssignmentsHoldTheirOwnStrings()
	{
		_variant_t* source = New<_variant_t>(16);
		// A VARIANT with tag 8 (VT_BSTR) keeps its BSTR pointer at offset 8.
		fixed (char* s = "Kopf")
		{
			*(ushort*)source = 8;
			*(int*)((byte*)source + 8) = (int)Module1.SysAllocString((ushort*)s);
		}
		_variant_t* copy = New<_variant_t>(16);
		Module1._variant_t_Construct(copy, (tagVARIANT*)source);
		Assert.Equal(8, *(ushort*)copy);
		// The copy holds a new BSTR with the same text, not the source's pointer.
		Assert.NotEqual(*(int*)((byte*)source + 8), *(int*)((byte*)copy + 8));
		Assert.Equal("Kopf", new string((char*)*(int*)((byte*)copy + 8)));

		byte[] narrow = System.Text.Encoding.Default.GetBytes("W\u00e4r\0");
		fixed (byte* s = narrow)
		{
			// The narrow text is converted through the system code page into a wide BSTR, and the
			// tag stays 8.
			Module1._variant_t_Assign(copy, (sbyte*)s);
		}
		Assert.Equal(8, *(ushort*)copy);
		Assert.Equal("W\u00e4r", new string((char*)*(int*)((byte*)copy + 8)));

		COleVariant* ole = New<COleVariant>(16);
		*(long*)ole = -1;
		ATL.CStringT* text = New<ATL.CStringT>(4);
		Module1.SetText(text, "G54");
		Module1.COleVariant_Construct(ole, text);
		Assert.Equal(8, *(ushort*)ole);
		Assert.Equal("G54", new string((char*)*(int*)((byte*)ole + 8)));

		// One HRESULT becomes OutOfMemoryException, and any other becomes a COMException carrying
		// that code.
		Assert.Throws<OutOfMemoryException>(() => Module1.AtlThrowImpl(-2147024882));
		Assert.Equal(-2147467259, Assert.Throws<COMException>(() => Module1.AtlThrowImpl(-2147467259)).ErrorCode);
	}

	[Fact]
	public void CoordinateSystemIdentifierIsCopiedAndReleased()
	{
		CCoordinateSystemIdentifer* source = New<CCoordinateSystemIdentifer>(12);
		*(int*)source = 3;
		*((int*)source + 1) = 54;
		Module1.SetText(&source->m_strNotation, "G54");
		CCoordinateSystemIdentifer* target = New<CCoordinateSystemIdentifer>(12);
		CCoordinateSystemIdentifer.Assign(target, source);
		Assert.Equal(54, *((int*)target + 1));
		Assert.Equal("G54", new string(Module1.CStringT_GetString(&target->m_strNotation)));
		// Destroying the target clears its string slot, and the source keeps its text.
		Module1.CCoordinateSystemIdentifer_Destruct(target);
		Assert.Equal(0, *((int*)target + 2));
		Assert.Equal("G54", new string(Module1.CStringT_GetString(&source->m_strNotation)));
	}

	[Fact]
	public void BarLinkArrayGoesThroughAnArchiveAndBack()
	{
		BarLinkArray* links = New<BarLinkArray>(20);
		Module1.BarLinkArray_SetSize(links, 2, -1);
		// Two elements take 128 bytes, 64 each.
		for (int i = 0; i < 128; i++)
		{
			((byte*)links->m_pData)[i] = (byte)i;
		}
		CArchive* archive = New<CArchive>(28);
		Module1.BarLinkArray_Serialize(links, archive);
		*((int*)archive + 6) |= 1;
		BarLinkArray* loaded = New<BarLinkArray>(20);
		Module1.BarLinkArray_Serialize(loaded, archive);
		Assert.Equal(2, loaded->m_nSize);
		Assert.True(Same(loaded->m_pData, links->m_pData, 128));

		// A count promising more elements than the archive holds is an end-of-file error.
		CArchive* truncated = New<CArchive>(28);
		Module1.CArchive_WriteCount(truncated, 3);
		Module1.CArchive_Write(truncated, links->m_pData, 128);
		*((int*)truncated + 6) |= 1;
		// The count says 3 but only two elements follow, so reading fails with an IOException
		// whose HResult is 3.
		Assert.Equal(3, Assert.Throws<IOException>(() => Module1.BarLinkArray_Serialize(loaded, truncated)).HResult);
	}

	[Fact]
	public void ToolTypesAreAddedPerWorkUnit()
	{
		CUIntArray* types = New<CUIntArray>(20);
		// No manager is needed. Work unit 2 appends 2, 6, 7 and work unit 1 appends 4, 10, 4.
		Assert.True(Module1.CToolStockManager_Hs100_GetToolTypes(null, 2, types));
		Assert.True(Module1.CToolStockManager_Hs100_GetToolTypes(null, 1, types));
		// Work unit 3 returns false and appends nothing, so the size stays 6.
		Assert.False(Module1.CToolStockManager_Hs100_GetToolTypes(null, 3, types));
		Assert.Equal(6, types->m_nSize);
		uint* data = (uint*)*((int*)types + 1);
		Assert.Equal(new uint[] { 2, 6, 7, 4, 10, 4 }, new[] { data[0], data[1], data[2], data[3], data[4], data[5] });
	}
	[Fact]
	public void ContourMapIsFreedNodeByNode()
	{
		std.da* map = New<std.da>(8);
		Module1.ConstructTree(map, null, null);
		// The head is the sentinel. Each node keeps its left child in slot 0, its parent in slot 1
		// and its right child in slot 2, and its contour text 20 bytes in.
		int head = *(int*)map;
		int* root = (int*)Module1.AllocateNodes(1, (std.dp*)null);
		int* child = (int*)Module1.AllocateNodes(1, (std.dp*)null);
		root[0] = (int)child;
		root[1] = root[2] = child[0] = child[2] = head;
		child[1] = (int)root;
		byte* rootText = SetContour(root, 'r');
		byte* childText = SetContour(child, 'c');
		Module1.EraseSubtree(map, (std.dp*)root);
		// Both contour texts went back to the heap; the head node stays.
		Assert.True(NativeHeap.Alloc(501) == childText);
		Assert.True(NativeHeap.Alloc(501) == rootText);
		// The head's marker byte at 13 is still 1, so the head itself was not erased.
		Assert.Equal(1, ((byte*)head)[13]);
	}

	private static byte* SetContour(int* node, char c)
	{
		// 500 characters plus a terminator matches the 501-byte requests that pick up the freed
		// texts.
		Module1.SetText((ATL.CStringT*)((byte*)node + 20), new string(c, 500));
		return (byte*)*(int*)((byte*)node + 20);
	}
}

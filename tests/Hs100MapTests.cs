/*
 * Tests Hs100 lookups and native helpers on raw records from NativeHeap. CToolEndWork_Hs100 is
 * matched against a tool record built at fixed offsets, and the load map tracks entries and
 * counters. Bridge functions in Module1 are then checked one by one: numeric text, coordinate
 * identifiers and twin systems, module start-up flags, tree and node allocation, array growth,
 * variant tags and bstr data. Tests that change Module1's static start-up fields put them back at
 * the end, so later tests see the original values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;
using Hs = ModulMachineHs100.Module1;

/// <summary>
/// Hs100 tool check and load maps, and the parts of the Hs100 native bridge in
/// ModulMachineHs100/Module1.cs. Records come from the stand-in heap.
/// </summary>
public unsafe class Hs100MapTests
{
	private static byte* Record(uint size)
	{
		return (byte*)NativeHeap.Alloc(size);
	}

	private static byte* ToolRecord()
	{
		// The 2 at offset 12 enables the tool-number lookup, and the type at 28 is 3. The five
		// doubles from 72 are two lengths, two radii and the cut length, with the angle-head name
		// at 248. Together they match the defaults of Ident.
		byte* tool = Record(608);
		*(int*)(tool + 12) = 2;
		*(int*)(tool + 28) = 3;
		double[] sizes = { 120, 80, 5, 6, 30 };
		for (int i = 0; i < sizes.Length; i++)
		{
			*(double*)(tool + 72 + i * 8) = sizes[i];
		}
		Module1.SetText((ATL.CStringT*)(tool + 248), "WK1");
		return tool;
	}

	private static CToolIdent_Entry Ident(Action<CToolIdent_Entry> change = null)
	{
		CToolIdent_Entry ident = new CToolIdent_Entry
		{
			m_nToolTyp = 3, m_strAngleHeadName = "WK1", m_ToolLength_1 = 120, m_ToolLength_2 = 80,
			m_ToolRadius_1 = 5, m_ToolRadius_2 = 6, m_dCutLength = 30
		};
		// Applies at most one change to the defaults, so a test can make an ident differ from the
		// tool in a single field.
		change?.Invoke(ident);
		return ident;
	}

	[Fact]
	public void ToolEndWorkFindsTheFirstEntryWithTheToolsIdent()
	{
		CToolData* tool = (CToolData*)ToolRecord();
		CToolEndWork_Hs100 endWork = new CToolEndWork_Hs100();
		Assert.Null(endWork.GetToolCheckEntry(tool));
		CToolCheck_Entry first = new CToolCheck_Entry { m_ToolIdent = Ident() };
		endWork.m_ToolCheckList.Add(new CToolCheck_Entry { m_ToolIdent = Ident(i => i.m_dCutLength = 31) });
		endWork.m_ToolCheckList.Add(first);
		endWork.m_ToolCheckList.Add(new CToolCheck_Entry { m_ToolIdent = Ident() });
		// The list is searched in order and the first full match wins. The earlier entry differs
		// only in cut length and is skipped, so cut length is part of the match.
		Assert.Same(first, endWork.GetToolCheckEntry(tool));

		// Every part of the ident counts.
		Action<CToolIdent_Entry>[] changes =
		{
			i => i.m_nToolTyp = 4, i => i.m_strAngleHeadName = "WK2", i => i.m_ToolLength_1 = 121,
			i => i.m_ToolLength_2 = 81, i => i.m_ToolRadius_1 = 4, i => i.m_ToolRadius_2 = 7
		};
		// Each single-field change on its own rules out a match.
		foreach (Action<CToolIdent_Entry> change in changes)
		{
			CToolEndWork_Hs100 other = new CToolEndWork_Hs100();
			other.m_ToolCheckList.Add(new CToolCheck_Entry { m_ToolIdent = Ident(change) });
			Assert.Null(other.GetToolCheckEntry(tool));
		}

		// The tool number is looked up only for a record with 2 at offset 12.
		CToolWkzNr_Entry number = new CToolWkzNr_Entry { m_ToolIdent = Ident(), m_nWkzNr = 17 };
		endWork.m_ToolWkzNrList.Add(new CToolWkzNr_Entry { m_ToolIdent = Ident(i => i.m_nToolTyp = 5) });
		endWork.m_ToolWkzNrList.Add(number);
		// The entry with type 5 is passed over in favour of the matching one.
		Assert.Same(number, endWork.GetToolWkzNrEntry(tool));
		*(int*)((byte*)tool + 12) = 1;
		// With 1 at offset 12 the number lookup returns null even though an entry matches.
		Assert.Null(endWork.GetToolWkzNrEntry(tool));
		Module1.CToolData_Destruct(tool);
	}

	[Fact]
	public void LoadMapStartsAnEntryOnceAndCountsUp()
	{
		CXMlLoadMap_Hs100 map = new CXMlLoadMap_Hs100 { m_LoadMap = new List<CXMlLoadMap_Entry>() };
		// An empty map counts as all done.
		Assert.True(map.TestAllDone());
		CXMlLoadMap_Entry saw = new CXMlLoadMap_Entry { m_nElementNr = 7, m_nEntryTyp = 1 };
		CXMlLoadMap_Entry mill = new CXMlLoadMap_Entry { m_nElementNr = 7, m_nEntryTyp = 2 };
		map.AddEntry(saw);
		map.AddEntry(mill);

		// The entry is found by element number and entry type together. Only that entry gets its
		// start flag, a Unix-seconds start time and a start text.
		Assert.Same(mill, map.GetEntryAndSetStart(7, 2));
		Assert.True(mill.m_bStart);
		Assert.False(saw.m_bStart);
		Assert.InRange(mill.m_nStartTime, DateTimeOffset.Now.ToUnixTimeSeconds() - 5, DateTimeOffset.Now.ToUnixTimeSeconds());
		Assert.NotEqual("", mill.m_strStartTime);
		mill.m_nStartTime = 1;
		mill.m_strStartTime = "first";
		// A second call on a started entry returns it without resetting the time or the text.
		Assert.Same(mill, map.GetEntryAndSetStart(7, 2));
		Assert.Equal(1, mill.m_nStartTime);
		Assert.Equal("first", mill.m_strStartTime);
		Assert.Null(map.GetEntryAndSetStart(8, 1));

		saw.m_bDone = true;
		// Every entry must be done before TestAllDone is true.
		Assert.False(map.TestAllDone());
		mill.m_bDone = true;
		Assert.True(map.TestAllDone());

		map.m_nProfileNr = 5;
		map.m_nBareNr = 0;
		// Each call returns the current number and then increments it: 5 and 6 leave 7 behind.
		// GetBarNr works the same way from 0.
		Assert.Equal(5, map.GetProfileNr());
		Assert.Equal(6, map.GetProfileNr());
		Assert.Equal(7, map.m_nProfileNr);
		Assert.Equal(0, map.GetBarNr());
		Assert.Equal(1, map.m_nBareNr);
	}

	[Fact]
	public void IsNumericTakesBlanksOneSignDigitsAndOnePoint()
	{
		byte* parameter = Record(44);
		// The text sits 40 bytes into the parameter. A zeroed record holds no text, which is not
		// numeric.
		Assert.False(Hs.IsNumeric((CXmlParameter*)parameter));
		// Blanks around the number, one leading sign and at most one point are allowed, and at
		// least one digit is needed. Exponents, inner blanks, repeated signs and a second point
		// fail.
		string[] numbers = { " -12.5 ", ".5", "5.", "+7", "\t3\n" };
		string[] others = { "", ".", "+", "-.", "1e3", "1 2", "--1", "1.2.3", "x1" };
		foreach (string text in numbers)
		{
			Module1.SetText((ATL.CStringT*)(parameter + 40), text);
			Assert.True(Hs.IsNumeric((CXmlParameter*)parameter), text);
		}
		foreach (string text in others)
		{
			Module1.SetText((ATL.CStringT*)(parameter + 40), text);
			Assert.False(Hs.IsNumeric((CXmlParameter*)parameter), text);
		}
	}

	[Fact]
	public void CoordinateSystemIdentsAndTheTwinSystem()
	{
		byte* ident = Record(12);
		byte* other = Record(12);
		*(int*)ident = *(int*)other = 1;
		*(int*)(ident + 4) = *(int*)(other + 4) = 2;
		Module1.SetText((ATL.CStringT*)(ident + 8), "Zero");
		Module1.SetText((ATL.CStringT*)(other + 8), "Zero");
		Assert.True(Hs.IdentifierEquals((CCoordinateSystemIdentifer*)ident, (CCoordinateSystemIdentifer*)other));
		Module1.SetText((ATL.CStringT*)(other + 8), "Zero2");
		// A different notation or a different int at 4 makes the identifiers unequal.
		Assert.False(Hs.IdentifierEquals((CCoordinateSystemIdentifer*)ident, (CCoordinateSystemIdentifer*)other));
		Module1.SetText((ATL.CStringT*)(other + 8), "Zero");
		*(int*)(other + 4) = 3;
		Assert.False(Hs.IdentifierEquals((CCoordinateSystemIdentifer*)ident, (CCoordinateSystemIdentifer*)other));

		CTwinCoordinateSystem* twin = (CTwinCoordinateSystem*)Record(940);
		byte* reference = Record(456);
		// With true, the current-system slot at 936 points at the first system, which starts at
		// twin + 8, and the reference pointer is stored at 464. With null and false, both stay
		// zero.
		Hs.InitializeSystems(twin, (CCoordinateSystem*)reference, true);
		Assert.Equal((int)twin + 8, *(int*)((byte*)twin + 936));
		Assert.Equal((int)reference, *(int*)((byte*)twin + 464));
		*(int*)((byte*)twin + 936) = 0;
		Hs.InitializeSystems(twin, null, false);
		Assert.Equal(0, *(int*)((byte*)twin + 936));
		Assert.Equal(0, *(int*)((byte*)twin + 464));
		*(int*)((byte*)twin + 936) = (int)twin + 8;

		byte* origin = Record(456);
		*(double*)(origin + 48) = 10;
		byte* zero = Record(456);
		*(double*)(zero + 48) = 20;
		// SetOrigin copies the whole system into the first slot and SetZeroPoint copies it into
		// the second, at 480. The current-system pointer is left unchanged.
		Assert.True(Hs.SetOrigin(twin, (CCoordinateSystem*)origin));
		Assert.True(Hs.SetZeroPoint(twin, (CCoordinateSystem*)zero));
		Assert.Equal(10, *(double*)((byte*)twin + 8 + 48));
		Assert.Equal(20, *(double*)((byte*)twin + 480 + 48));
		Assert.Equal((int)twin + 8, *(int*)((byte*)twin + 936));

		*((byte*)twin + 480 + 36) = 1;
		// The flag byte at 36 ends up 1 in the first system and 0 in the second.
		Hs.ToggleSystemFlags(twin);
		Assert.Equal(1, *((byte*)twin + 8 + 36));
		Assert.Equal(0, *((byte*)twin + 480 + 36));
	}

	[Fact]
	public void ModuleStartUpReportsLoadFailuresAndTheLoaderLock()
	{
		Exception inner = new InvalidOperationException("inner");
		// The exception keeps its message and, when given, the inner exception.
		Assert.Same(inner, Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Hs.ThrowModuleLoadException("load", inner)).InnerException);
		Assert.Equal("load", Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Hs.ThrowModuleLoadException("load")).Message);
		// The nested variant keeps the original as its inner exception and exposes the handler's
		// own exception as NestedException.
		CrtImplementationDetails.ModuleLoadExceptionHandlerException nested = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(
			() => Hs.ThrowNestedModuleLoadException(inner, new Exception("nested")));
		Assert.Same(inner, nested.InnerException);
		Assert.Equal("nested", nested.NestedException.Message);

		// No reason recorded, or a reason other than process attach (1) and detach (0): outside.
		uint reason = Hs.__native_dllmain_reason;
		foreach ((uint dllmainReason, bool outside) in new[] { (uint.MaxValue, true), (1u, false), (0u, false), (2u, true), (3u, true) })
		{
			Hs.__native_dllmain_reason = dllmainReason;
			Assert.Equal(outside, Hs.IsOutsideLoaderLock());
		}
		Hs.__native_dllmain_reason = reason;

		// Per-process parts need it until initialized; native parts only while start-up has not begun.
		Assert.False(Hs.NeedsInitialization());
		Hs.hasPerProcess = true;
		Hs.__native_startup_state = 1;
		Assert.True(Hs.NeedsInitialization());
		Hs.__native_startup_state = 0;
		Hs.InitializedPerProcess = true;
		Assert.False(Hs.NeedsInitialization());
		Hs.hasNative = true;
		Assert.True(Hs.NeedsInitialization());
		Hs.__native_startup_state = 1;
		Assert.False(Hs.NeedsInitialization());
		// These statics are shared, so they are reset for other tests.
		Hs.hasPerProcess = Hs.hasNative = Hs.InitializedPerProcess = false;
		Hs.__native_startup_state = 0;

		Guid guid = Guid.NewGuid();
		byte* raw = Record(16);
		Marshal.Copy(guid.ToByteArray(), 0, (IntPtr)raw, 16);
		// The 16 raw bytes are read in the same layout that Guid.ToByteArray writes.
		Assert.Equal(guid, Hs.ToGuid((_GUID*)raw));
	}

	[Fact]
	public void ContainersStartWithASentinelAndBoundTheirNodeCounts()
	{
		byte* tree = Record(8);
		*(int*)(tree + 4) = 9;
		// A garbage count of 9 is reset to 0. The new head points to itself and carries 1 in its
		// marker byte at 13.
		Hs.ConstructTree((std.kd*)tree, null, null);
		int head = *(int*)tree;
		Assert.Equal(0, *(int*)(tree + 4));
		Assert.Equal(head, *(int*)head);
		Assert.Equal(1, *((byte*)head + 13));

		int* left = (int*)Record(4);
		int* right = (int*)Record(4);
		Hs.ConstructIterator((std.kt*)left, (std.kq*)head, null);
		*right = head;
		// Iterators are equal when they hold the same node, here the head, and unequal against 0.
		Assert.True(Hs.IteratorEquals((std.kc*)left, (std.kc*)right));
		*right = 0;
		Assert.False(Hs.IteratorEquals((std.kc*)left, (std.kc*)right));

		// A count of 0 yields null. Two nodes of this kind need at least 96 bytes, and the two
		// very large counts are refused with OutOfMemoryException.
		Assert.True(Hs.AllocateNodes(0u, (std.km*)null) == null);
		Assert.True(NativeHeap.SizeOf(Hs.AllocateNodes(2u, (std.kq*)null)) >= 96);
		Assert.Throws<OutOfMemoryException>(() => { Hs.AllocateNodes(178956971u, (std.km*)null); });
		Assert.Throws<OutOfMemoryException>(() => { Hs.AllocateNodes(89478486u, (std.kq*)null); });

		// A set of strings: root, its left child and that child's right child; the head is the
		// sentinel and keeps its own string.
		byte* set = Record(8);
		Hs.ConstructTree((std.lf*)set, null, null);
		byte* sentinel = (byte*)*(int*)set;
		Module1.SetText((ATL.CStringT*)(sentinel + 16), "head");
		byte* root = (byte*)Hs.AllocateNodes(1u, (std.lk*)null);
		byte* child = (byte*)Hs.AllocateNodes(1u, (std.lk*)null);
		byte* grandchild = (byte*)Hs.AllocateNodes(1u, (std.lk*)null);
		byte*[] nodes = { root, child, grandchild };
		for (int i = 0; i < nodes.Length; i++)
		{
			*(int*)nodes[i] = *(int*)(nodes[i] + 8) = (int)sentinel;
			Module1.SetText((ATL.CStringT*)(nodes[i] + 16), "x");
		}
		*(int*)root = (int)child;
		*(int*)(child + 8) = (int)grandchild;
		// Erasing follows left at 0 and right at 8 until it reaches the sentinel. It clears every
		// node's string slot at 16, and the sentinel's text stays intact.
		Hs.EraseSubtree((std.lf*)set, (std.lk*)root);
		Assert.Equal(0, *(int*)(root + 16));
		Assert.Equal(0, *(int*)(child + 16));
		Assert.Equal(0, *(int*)(grandchild + 16));
		Assert.Equal("head", new string(Module1.CStringT_GetString((ATL.CStringT*)(sentinel + 16))));
	}

	[Fact]
	public void ArraysGrowOnAddAndCheckTheirIndex()
	{
		VektorArray* vectors = (VektorArray*)Record(20);
		byte* vector = Record(32);
		*(double*)(vector + 8) = 1.5;
		// Add returns the new element's index, and GetAt rejects 2 and -1 on a two-element array.
		Assert.Equal(0, Hs.Add(vectors, (CVektor*)vector));
		*(double*)(vector + 8) = 2.5;
		Assert.Equal(1, Hs.Add(vectors, (CVektor*)vector));
		Assert.Equal(1.5, *(double*)((byte*)Hs.GetAt(vectors, 0) + 8));
		Assert.Throws<ArgumentException>(() => { Hs.GetAt(vectors, 2); });
		Assert.Throws<ArgumentException>(() => { Hs.GetAt(vectors, -1); });

		// Setting index 5 grows the size at offset 8 to 6. Indexes 2 to 4 read as zero.
		Hs.SetAtGrow(vectors, 5, (CVektor*)vector);
		Assert.Equal(6, *(int*)((byte*)vectors + 8));
		Assert.Equal(0, *(double*)((byte*)Hs.GetAt(vectors, 4) + 8));
		Assert.Equal(2.5, *(double*)((byte*)Hs.GetAt(vectors, 5) + 8));
		Assert.Throws<ArgumentException>(() => { Hs.SetAtGrow(vectors, -1, (CVektor*)vector); });

		// A wall copies its thickness and its vector; a profile presetting its extra double at 64.
		WandungArray* walls = (WandungArray*)Record(20);
		byte* wall = Record(40);
		*(double*)wall = 3;
		*(double*)(wall + 16) = 4;
		Hs.SetAtGrow(walls, 1, (CWandung*)wall);
		Assert.Equal(3, *(double*)Hs.GetAt(walls, 1));
		Assert.Equal(4, *(double*)((byte*)Hs.GetAt(walls, 1) + 16));
		ProfilePresettingArray* presettings = (ProfilePresettingArray*)Record(20);
		byte* presetting = Record(72);
		*(double*)(presetting + 64) = 7;
		Hs.SetAtGrow(presettings, 0, (CProfilePresetting*)presetting);
		// The data pointer is at offset 4 of the array.
		Assert.Equal(7, *(double*)(*(int*)((byte*)presettings + 4) + 64));

		// Profiles are appended as copies to the object array at 24 of the element (48 of the map).
		byte* mcNew = Record(80);
		byte* stab = Record(504);
		*(int*)(stab + 100) = 42;
		// Each call appends a new copy of the stab. The count is at 48 + 8 and the data pointer at
		// 48 + 4, so the stored pointers differ from each other and from the stab, while the copy
		// keeps 42 at 100.
		Assert.True(Hs.AddProfile((CXmlMcNew*)mcNew, (CStab*)stab));
		Assert.True(Hs.AddProfile((CXmlMcNew*)mcNew, (CStab*)stab));
		Assert.Equal(2, *(int*)(mcNew + 48 + 8));
		int* profiles = (int*)*(int*)(mcNew + 48 + 4);
		Assert.NotEqual(profiles[0], profiles[1]);
		Assert.NotEqual((int)stab, profiles[1]);
		Assert.Equal(42, *(int*)(profiles[1] + 100));
	}

	[Fact]
	public void VariantsKeepOrChangeTheirTag()
	{
		_variant_t* v = (_variant_t*)Record(16);
		short* tag = (short*)v;
		int* value = (int*)((byte*)v + 8);
		Func<(int, int)> tagged = () => (*(short*)v, *(int*)((byte*)v + 8));
		Func<(int, int)> flag = () => (*(short*)v, *(short*)((byte*)v + 8));
		// A short is stored for tag 2 (VT_I2). For tag 11 (VT_BOOL), any nonzero value becomes -1
		// and zero stays 0. Tag 3 is rejected with COMException.
		Hs.ConstructVariant(v, (short)5, 2);
		Assert.Equal((2, 5), tagged());
		Hs.ConstructVariant(v, (short)3, 11);
		Assert.Equal((11, -1), flag());
		Hs.ConstructVariant(v, (short)0, 11);
		Assert.Equal((11, 0), flag());
		Assert.Throws<COMException>(() => { Hs.ConstructVariant(v, (short)1, 3); });
		// An int is accepted for tag 10 or tag 3, and tag 8 throws.
		Hs.ConstructVariant(v, 7, 10);
		Assert.Equal((10, 7), tagged());
		Hs.ConstructVariant(v, 7, 3);
		Assert.Equal((3, 7), tagged());
		Assert.Throws<COMException>(() => { Hs.ConstructVariant(v, 7, 8); });

		// An int keeps VT_ERROR and VT_BOOL; a string is released and becomes VT_I4.
		*tag = 10;
		Hs.AssignVariant(v, 9);
		Assert.Equal((10, 9), tagged());
		*tag = 11;
		Hs.AssignVariant(v, 9);
		Assert.Equal((11, -1), flag());
		*tag = 8;
		*value = (int)BString("abc");
		// A BSTR is released first, so the int turns the variant into tag 3 (VT_I4).
		Hs.AssignVariant(v, 9);
		Assert.Equal((3, 9), tagged());
		// A double sets tag 5 (VT_R8), but tag 7 (VT_DATE) is kept and the double is stored as is.
		Hs.AssignVariant(v, 2.5);
		Assert.Equal(5, *tag);
		*tag = 7;
		Hs.AssignVariant(v, 4.5);
		Assert.Equal(7, *tag);
		Assert.Equal(4.5, *(double*)value);
		// A bool always becomes tag 11 with -1 or 0, whatever the earlier tag was.
		Hs.AssignVariant(v, true);
		Assert.Equal((11, -1), flag());
		Hs.AssignVariant(v, false);
		Assert.Equal((11, 0), flag());

		// Copy gives the string its own copy; a move empties the source.
		_variant_t* source = (_variant_t*)Record(16);
		*(short*)source = 8;
		*(int*)((byte*)source + 8) = (int)BString("abc");
		// With true, the BSTR is duplicated, so v holds a different pointer with the same text.
		// Destroy then frees v's copy before the move below.
		Hs.ConstructVariant(v, (tagVARIANT*)source, true);
		Assert.NotEqual(*(int*)((byte*)source + 8), *value);
		Assert.Equal("abc", new string((char*)*value));
		Hs.Destroy((ATL.CComVariant*)v);
		// With false, the value is moved: v takes the tag and pointer, and the source's tag is
		// cleared to 0.
		Hs.ConstructVariant(v, (tagVARIANT*)source, false);
		Assert.Equal(8, *tag);
		Assert.Equal(0, *(short*)source);
		Assert.Equal("abc", new string((char*)*value));
	}

	[Fact]
	public void BstrDataCachesItsNarrowTextAndSafeAddRefusesToWrap()
	{
		ushort* text = BString("Maß");
		_bstr_t.Data_t* owned = (_bstr_t.Data_t*)Record(12);
		// With true, the text is copied into a new BSTR and the reference count at 8 starts at 1.
		Hs.ConstructBstrData(owned, text, true);
		Assert.NotEqual((int)text, *(int*)owned);
		Assert.Equal(1, *(int*)((byte*)owned + 8));
		Assert.Equal("Maß", new string((char*)*(int*)owned));
		sbyte* narrow = Hs.GetAnsiString(owned);
		Assert.Equal("Maß", new string(narrow));
		*(ushort*)*(int*)owned = 'X';
		// The narrow text is converted once and cached, so changing the wide text afterwards
		// returns the same old pointer.
		Assert.True(Hs.GetAnsiString(owned) == narrow);

		_bstr_t.Data_t* shared = (_bstr_t.Data_t*)Record(12);
		// With false, the caller's pointer is kept as is, and a null text leaves the slot 0.
		Hs.ConstructBstrData(shared, text, false);
		Assert.Equal((int)text, *(int*)shared);
		Hs.ConstructBstrData(shared, null, true);
		Assert.Equal(0, *(int*)shared);

		// A sum that reaches uint.MaxValue exactly is returned, and anything past it throws.
		Assert.Equal(uint.MaxValue, Hs.SafeAdd(0xFFFFFFF0u, 0x0Fu));
		Assert.ThrowsAny<Exception>(() => { Hs.SafeAdd(0xFFFFFFF0u, 0x20u); });
	}

	private static ushort* BString(string value)
	{
		fixed (char* chars = value)
		{
			// SysAllocString copies the characters, so the returned string outlives the fixed
			// block.
			return Module1.SysAllocString((ushort*)chars);
		}
	}
}

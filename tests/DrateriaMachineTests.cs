/*
 * Tests the Drateria module by building its native records byte by byte. Objects come from the
 * module's factories or from NativeHeap, fields are set and read at fixed byte offsets, and
 * pointers are stored as 4-byte ints, so the offsets and sizes written here are the layout the
 * module reads. Calls the module makes outward are watched through DModule1.standInCalls, and
 * input reaches it through DModule1 statics such as savePlcDaten, currentMachine and keyStates.
 * Tests clear the call list before use and set these statics back to null or empty at their end,
 * so each test starts from the same shared state.
 */
extern alias Drateria;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using CAufspannplatz = Drateria::CAufspannplatz;
using CMachine_Drateria = Drateria::CMachine_Drateria;
using CMagazinePlaceIdent = Drateria::CMagazinePlaceIdent;
using CMagazinplatz_Drateria = Drateria::CMagazinplatz_Drateria;
using CMagazinplatzPointer = Drateria::CMagazinplatzPointer;
using CMaschinenBelegungListeView = Drateria::CMaschinenBelegungListeView;
using CPLC_Daten_Drateria = Drateria::CPLC_Daten_Drateria;
using CRect = Drateria::CRect;
using DModule1 = Drateria::Module1;
using Machine = Drateria::ModulMachineDrateria;

public unsafe class DrateriaMachineTests
{
	/// <summary>
	/// A raw block of the given size; the tests expect its bytes to read as zero until written.
	/// </summary>
	private static byte* Record(uint size)
	{
		return (byte*)NativeHeap.Alloc(size);
	}

	/// <summary>
	/// Copies count bytes out of native memory so that two native regions can be compared with
	/// Assert.Equal.
	/// </summary>
	private static byte[] Bytes(byte* p, int count)
	{
		byte[] bytes = new byte[count];
		Marshal.Copy((IntPtr)p, bytes, 0, count);
		return bytes;
	}

	[Fact]
	public void FactoryMakesTheMachineWithItsTypeLimitsAndSavePlanes()
	{
		CMachine_Drateria* machine = (CMachine_Drateria*)Machine.CreateMachineObject();
		// The machine object is 224 bytes, so every offset the later tests write to, up to 136,
		// lies inside it.
		Assert.Equal(224u, NativeHeap.SizeOf(machine));
		int type = 0;
		// Type and limits are asked with a null object, so their answers cannot depend on any
		// machine state.
		Assert.True(Machine.GetMachineType(null, &type));
		Assert.Equal(1, type);
		Assert.Equal(12000.0, Machine.GetMaximumLength(null));
		Assert.Equal(1.0, Machine.GetUnitFactor(null));
		Assert.Equal(3.0, Machine.GetDefaultDistance(null));
		bool[] allowed = new bool[8];
		for (int plane = 0; plane < 8; plane++)
		{
			allowed[plane] = Machine.IsSavePlaneAllowed(machine, plane);
		}
		// Planes 1, 2, 4, 5 and 6 are allowed; 0, 3 and 7 are not.
		Assert.Equal(new[] { false, true, true, false, true, true, true, false }, allowed);
		// The expected values are those of halving toward zero: 5 gives 2, and -3 gives -1.
		Assert.Equal(2, Machine.GetHalfIndex(machine, 5));
		Assert.Equal(-1, Machine.GetHalfIndex(machine, -3));
	}

	[Fact]
	public void AxesPlacesAndWorkAreaFollowTheMachinesCounts()
	{
		byte* machine = (byte*)Machine.CreateMachineObject();
		*(int*)(machine + 72) = 2;
		// With 2 stored at offset 72, index 2 is accepted and yields 65531, all sixteen low bits
		// but the one worth 4; index 3 fails yet still writes 65535, and -1 fails as well.
		uint axes;
		Assert.True(Machine.GetPermittedSavePlaneAxes((CMachine_Drateria*)machine, &axes, 1, 2));
		Assert.Equal(65531u, axes);
		Assert.False(Machine.GetPermittedSavePlaneAxes((CMachine_Drateria*)machine, &axes, 1, 3));
		Assert.Equal(65535u, axes);
		Assert.False(Machine.GetPermittedSavePlaneAxes((CMachine_Drateria*)machine, &axes, 1, -1));

		*(int*)(machine + 4) = 7;
		*(int*)(machine + 116) = 3;
		// Offset 4 holds 7 and offset 116 holds 3: place 2 copies the 7 and fills the next two
		// fields with 2, while place 3, equal to the value at 116, still returns true but puts -1
		// in the last field.
		int* ident = (int*)Record(16);
		Assert.True(Machine.GetMagazinePlaceIdent((CMachine_Drateria*)machine, 2, (CMagazinePlaceIdent*)ident));
		Assert.Equal(new[] { 7, 2, 2 }, new[] { ident[1], ident[2], ident[3] });
		Assert.True(Machine.GetMagazinePlaceIdent((CMachine_Drateria*)machine, 3, (CMagazinePlaceIdent*)ident));
		Assert.Equal(-1, ident[3]);

		int* swapPlaces = (int*)Record(8);
		swapPlaces[0] = 11;
		swapPlaces[1] = 22;
		*(int*)(machine + 132) = (int)swapPlaces;
		*(int*)(machine + 136) = 2;
		// The int at 132 points to the swap-place list and the int at 136 bounds the index: 1
		// reads 22, while 2 and -1 return false and leave *place as it was.
		int* place = (int*)Record(4);
		Assert.True(Machine.GetSwapPlace((CMachine_Drateria*)machine, 1, (CMagazinplatzPointer*)place));
		Assert.Equal(22, *place);
		Assert.False(Machine.GetSwapPlace((CMachine_Drateria*)machine, 2, (CMagazinplatzPointer*)place));
		Assert.False(Machine.GetSwapPlace((CMachine_Drateria*)machine, -1, (CMagazinplatzPointer*)place));
		Assert.Equal(22, *place);

		machine[86] = 1;
		// ResetWorkArea, given a default rectangle, clears byte 86 and returns true.
		Assert.True(Machine.ResetWorkArea((CMachine_Drateria*)machine, default));
		Assert.Equal(0, machine[86]);
	}

	[Fact]
	public void ClampMaskComesFromThePlcDataAndOnlyForIndicesZeroToThree()
	{
		CMachine_Drateria* machine = (CMachine_Drateria*)Machine.CreateMachineObject();
		// savePlcDaten is shared static state: while it is null every index reads 0, and it is set
		// back to null at the end.
		DModule1.savePlcDaten = null;
		Assert.Equal(0, Machine.GetClampMaskValue(machine, 1));
		// Index i reads the short at 36 + 2i of the PLC data, so index 1 is at 38 and index 3 at
		// 42; index 4 lies outside zero to three and reads 0.
		byte* plc = (byte*)DModule1.CPLC_Daten_Drateria_CreateObject();
		*(short*)(plc + 38) = -2;
		*(short*)(plc + 42) = 9;
		DModule1.savePlcDaten = (Drateria::CSavePLC_Daten*)plc;
		Assert.Equal(-2, Machine.GetClampMaskValue(machine, 1));
		Assert.Equal(9, Machine.GetClampMaskValue(machine, 3));
		Assert.Equal(0, Machine.GetClampMaskValue(machine, 4));
		// Resetting index 1 zeroes only that value; resetting 4 is outside the range, so index 3
		// keeps its 9.
		DModule1.CPLC_Daten_Drateria_ResetClampMask((CPLC_Daten_Drateria*)plc, 1);
		DModule1.CPLC_Daten_Drateria_ResetClampMask((CPLC_Daten_Drateria*)plc, 4);
		Assert.Equal(0, Machine.GetClampMaskValue(machine, 1));
		Assert.Equal(9, Machine.GetClampMaskValue(machine, 3));
		DModule1.savePlcDaten = null;
	}

	[Fact]
	public void FixedPositionFieldDecidesNullPositionAndCheck()
	{
		// A 280-byte place record; only the second double of the vectors at 104 and 136 is set, so
		// result + 8 shows which of the two GetNullPosition copied.
		byte* place = Record(280);
		*(double*)(place + 104 + 8) = 1.5;
		*(double*)(place + 136 + 8) = 2.5;
		byte* result = Record(32);
		CMagazinplatz_Drateria* p = (CMagazinplatz_Drateria*)place;
		Assert.True(DModule1.CMagazinplatz_Drateria_GetNullPosition(p, (CVektor*)result, null, null, null, null, null));
		Assert.Equal(2.5, *(double*)(result + 8));
		Assert.True(DModule1.CMagazinplatz_Drateria_CheckPosition(p, null, null));

		*(int*)(place + 276) = 1;
		Assert.True(DModule1.CMagazinplatz_Drateria_GetNullPosition(p, (CVektor*)result, null, null, null, null, null));
		Assert.Equal(1.5, *(double*)(result + 8));
		Assert.False(DModule1.CMagazinplatz_Drateria_CheckPosition(p, null, null));
	}

	[Fact]
	public void ListViewHandsMappedCommandsOnAndNormalizesRects()
	{
		byte* view = (byte*)DModule1.CMaschinenBelegungListeView_CreateObject();
		*(int*)(view + 72) = 3;
		*(int*)(view + 76) = -1;
		DModule1.standInCalls.Clear();
		// Only command 1600 is handed on: 1601 records nothing, and 1600 records one call carrying
		// the 3 from offset 72.
		DModule1.CMaschinenBelegungListeView_OnCommandRange((CMaschinenBelegungListeView*)view, 1601);
		Assert.Empty(DModule1.standInCalls);
		DModule1.CMaschinenBelegungListeView_OnCommandRange((CMaschinenBelegungListeView*)view, 1600);
		Assert.Equal(new[] { "fvr 3" }, DModule1.standInCalls);

		int* rect = (int*)Record(16);
		rect[0] = 10;
		rect[1] = 5;
		rect[2] = 2;
		rect[3] = 1;
		// Normalize swaps reversed edges: (10, 5, 2, 1) becomes (2, 1, 10, 5), while equal left
		// and right, as in (2, 1, 2, 5), move nothing.
		DModule1.CRect_Normalize((CRect*)rect);
		Assert.Equal(new[] { 2, 1, 10, 5 }, new[] { rect[0], rect[1], rect[2], rect[3] });
		rect[2] = 2;
		DModule1.CRect_Normalize((CRect*)rect);
		Assert.Equal(new[] { 2, 1, 2, 5 }, new[] { rect[0], rect[1], rect[2], rect[3] });
	}

	[Fact]
	public void EmptyAndSyncElementsWriteNoNcCodeAndChecksPass()
	{
		// The line counter starts at 40 and is passed by pointer; neither element advances it with
		// either set of flags tried, and every Check below takes null arguments and returns true.
		int line = 40;
		Assert.True(DModule1.CElementLeereintrag_Drateria_WriteNcCode(null, null, null, &line, 0, true));
		Assert.True(DModule1.CElementSyncPunkt_Drateria_WriteNcCode(null, null, null, &line, 1, false));
		Assert.Equal(40, line);
		Assert.True(DModule1.CElementAnfahrweg_Drateria_Check(null, null));
		Assert.True(DModule1.CElementAnschlag_Drateria_Check(null, null));
		Assert.True(DModule1.CElementAnschlag_Drateria_CheckLimits(null, null));
		Assert.True(DModule1.CElementSpanneinheit_Drateria_Check(null, null));
		Assert.True(DModule1.CElementWerkzeugwechsel_Drateria_Check(null, null));
		Assert.True(DModule1.CElementKopfschwenken_Drateria_Check(null, null));
	}

	[Fact]
	public void ClampBlocksAndClampingPlacesGoThroughAnArchiveAndBack()
	{
		// Each array header is 20 bytes with the data pointer at offset 4 and the count at offset
		// 8; elements are 184 bytes for clamp blocks and 64 for clamping places, filled with
		// running byte values so a shifted copy would show.
		byte* blocks = Record(20);
		byte* places = Record(20);
		DModule1.SpannbockDatenArray_SetSize((Drateria::SpannbockDatenArray*)blocks, 2, -1);
		DModule1.AufspannplatzArray_SetSize((Drateria::AufspannplatzArray*)places, 3, -1);
		byte* blockData = (byte*)*(int*)(blocks + 4);
		byte* placeData = (byte*)*(int*)(places + 4);
		for (int i = 0; i < 2 * 184; i++)
		{
			blockData[i] = (byte)i;
		}
		for (int i = 0; i < 3 * 64; i++)
		{
			placeData[i] = (byte)(255 - i);
		}
		Drateria::CArchive* archive = DModule1.NewMemoryArchive();
		Machine.SerializeSpannbockDatenArray((Drateria::SpannbockDatenArray*)blocks, archive);
		Machine.SerializeAufspannplatzArray((Drateria::AufspannplatzArray*)places, archive);
		// Each array is written as a 2-byte count followed by its raw elements, so the archive
		// grows by 2 + 368 + 2 + 192 = 564 bytes, taken as the int at 32 minus the int at 28.
		Assert.Equal(2 + 2 * 184 + 2 + 3 * 64, *(int*)((byte*)archive + 32) - *(int*)((byte*)archive + 28));

		byte* loadedBlocks = Record(20);
		byte* loadedPlaces = Record(20);
		// LoadFromStart sets the same archive to read from its first byte, and the arrays have to
		// be read back in the order they were written.
		DModule1.LoadFromStart(archive);
		Machine.SerializeSpannbockDatenArray((Drateria::SpannbockDatenArray*)loadedBlocks, archive);
		Machine.SerializeAufspannplatzArray((Drateria::AufspannplatzArray*)loadedPlaces, archive);
		Assert.Equal(2, *(int*)(loadedBlocks + 8));
		Assert.Equal(3, *(int*)(loadedPlaces + 8));
		Assert.Equal(Bytes(blockData, 2 * 184), Bytes((byte*)*(int*)(loadedBlocks + 4), 2 * 184));
		Assert.Equal(Bytes(placeData, 3 * 64), Bytes((byte*)*(int*)(loadedPlaces + 4), 3 * 64));

		Drateria::CArchive* shortLoad = DModule1.NewMemoryArchive();
		// A count of 2 followed by only 3 data bytes runs out before the first 184-byte element,
		// so reading throws EndOfStreamException instead of returning part of an array.
		byte[] shortData = { 2, 0, 1, 2, 3 };
		fixed (byte* data = shortData)
		{
			DModule1.CArchive_Write(shortLoad, data, 5);
		}
		DModule1.LoadFromStart(shortLoad);
		Assert.Throws<EndOfStreamException>(() => Machine.SerializeSpannbockDatenArray((Drateria::SpannbockDatenArray*)Record(20), shortLoad));
		// SerializeAufspannplaetze throws ArgumentException when given a null archive and a count
		// of 1.
		Assert.Throws<ArgumentException>(() => Machine.SerializeAufspannplaetze(null, (CAufspannplatz*)null, 1));
	}

	[Fact]
	public void TaskCoordinationStartsTheProgramAndAnswersThePlc()
	{
		byte* machine = (byte*)Machine.CreateMachineObject();
		byte* plc = (byte*)DModule1.CPLC_Daten_Drateria_CreateObject();
		*(int*)(machine + 44) = (int)plc;
		// The machine's int at 44 points to the PLC data; currentMachine is shared static state
		// and is set back to null at the end.
		DModule1.currentMachine = (Drateria::CMachine*)machine;
		byte* task = (byte*)DModule1.CTaskCoordination_Drateria_CreateObject();
		Drateria::CTaskCoordination_Drateria* t = (Drateria::CTaskCoordination_Drateria*)task;
		DModule1.standInCalls.Clear();
		// Starting records two calls on the PLC data, with 4 first and then 3; the next request
		// sets the shorts at 2658 and 2666 to 1 and 0 and the task's int at 28 to 9, adding no
		// call.
		Assert.True(DModule1.CTaskCoordination_Drateria_StartProgram(t));
		Assert.Equal(new[] { "ihw " + (int)plc + " 4 2 0", "ihw " + (int)plc + " 3 2 0" }, DModule1.standInCalls);
		Assert.True(DModule1.CTaskCoordination_Drateria_SendPlcRequest(t, (CPLC_Daten_Drateria*)plc));
		Assert.Equal(new[] { 1, 0, 9 }, new[] { *(short*)(plc + 2658), *(short*)(plc + 2666), *(int*)(task + 28) });
		Assert.Equal(2, DModule1.standInCalls.Count);

		// After StopProgram the same request sets the short at 2666 to 1 and the int at 28 to 6,
		// and ends with a PostMessage call.
		Assert.True(DModule1.CTaskCoordination_Drateria_StopProgram(t));
		Assert.True(DModule1.CTaskCoordination_Drateria_SendPlcRequest(t, (CPLC_Daten_Drateria*)plc));
		Assert.Equal(new[] { 1, 6 }, new[] { *(short*)(plc + 2666), *(int*)(task + 28) });
		Assert.Equal("PostMessage 1058 33244", DModule1.standInCalls.Last());

		byte* tool = Record(608);
		*(int*)(tool + 8) = 14;
		// The tool's int at offset 8, here 14, is copied to the task's int at 84, byte 81 becomes
		// 1 and the int at 28 moves to 26.
		Assert.True(DModule1.CTaskCoordination_Drateria_RequestToolChange(t, true, (CToolData*)tool));
		Assert.Equal(new[] { 1, 14, 26 }, new[] { task[81], *(int*)(task + 84), *(int*)(task + 28) });
		DModule1.currentMachine = null;
	}

	[Fact]
	public void NcProgramRunsChannelsOneAndThreeToTheirSyncPoints()
	{
		Drateria::CNcProgram* created;
		// The program gets four channels of 216 bytes (pointer at 76, count at 80) and four
		// 20-byte work groups; channel 1 holds 11 and channel 3 holds 13 in its int at 32.
		Assert.True(Machine.CreateNcProgram(null, &created));
		byte* program = (byte*)created;
		byte* channels = Record(4 * 216);
		*(int*)(program + 76) = (int)channels;
		*(int*)(program + 80) = 4;
		byte* groups = Record(20);
		*(int*)(groups + 4) = (int)Record(4 * 20);
		*(int*)(groups + 8) = 4;
		*(int*)(channels + 216 + 32) = 11;
		*(int*)(channels + 648 + 32) = 13;
		Drateria::CNcProgram_Drateria* p = (Drateria::CNcProgram_Drateria*)program;
		// For channels 1 and 3, the value at 32 moves into the int at 28, 32 becomes -1 and byte
		// 24 is cleared.
		Assert.True(DModule1.CNcProgram_Drateria_RunToSyncPoint(p, (Drateria::CWorkGroupArray*)groups));
		Assert.Equal(new[] { 11, -1, 0 }, new[] { *(int*)(channels + 216 + 28), *(int*)(channels + 216 + 32), channels[216 + 24] });
		Assert.Equal(new[] { 13, -1, 0 }, new[] { *(int*)(channels + 648 + 28), *(int*)(channels + 648 + 32), channels[648 + 24] });

		*(int*)(program + 80) = 2;
		// With the count at 80 lowered to 2, channel 3 lies beyond it and the call throws
		// ArgumentException.
		Assert.Throws<ArgumentException>(() => DModule1.CNcProgram_Drateria_RunToSyncPoint(p, (Drateria::CWorkGroupArray*)groups));
	}

	[Fact]
	public void ClampDialogEditTakesItsParentsFontAndSelectsItsText()
	{
		// The int at 32 is 4660, which comes back as the first argument of the edit's own
		// messages, and the text at offset 124 is set to 12.5.
		byte* edit = Record(128);
		*(int*)(edit + 32) = 4660;
		Module1.SetText((ATL.CStringT*)(edit + 124), "12.5");
		DModule1.standInCalls.Clear();
		// OnCreate returns 0 after five calls in fixed order: one message with 1 as its first
		// argument, then four on 4660 around setting the window text.
		Assert.Equal(0, DModule1.CAufspannEdit_OnCreate((Drateria::CAufspannEdit*)edit, null));
		Assert.Equal(new[] { "SendMessage 1 49 0 0", "SendMessage 4660 48 0 1", "SetWindowText 12.5", "SendMessage 4660 177 0 -1", "SendMessage 4660 183 0 0" }, DModule1.standInCalls);

		// A plain key goes to the edit itself only while Ctrl is held, not while Ctrl is toggled.
		byte* msg = Record(28);
		*(int*)(msg + 4) = 256;
		*(int*)(msg + 8) = 65;
		DModule1.keyStates[17] = 1;
		// Slot 17 of keyStates holding only the low bit 1 gives 0, while the high bit 0x8000 gives
		// 1; keyStates is emptied afterwards.
		Assert.Equal(0, DModule1.CAufspannEdit_PreTranslateMessage((Drateria::CAufspannEdit*)edit, (Drateria::tagMSG*)msg));
		DModule1.keyStates[17] = unchecked((short)0x8000);
		Assert.Equal(1, DModule1.CAufspannEdit_PreTranslateMessage((Drateria::CAufspannEdit*)edit, (Drateria::tagMSG*)msg));
		DModule1.keyStates.Clear();
	}
}

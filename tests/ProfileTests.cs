/*
 * Checks the XML form of profile and tool data whose wrappers read from native structures. The
 * tests allocate those structures with NativeHeap, write numbers at fixed offsets and strings with
 * Module1.SetText, then wrap them in Surface, RotateAngle or ToolData. Each result goes through
 * XmlSerializer and back via RoundTrip. The last test builds a native surface list by hand and
 * checks that CCamSurfaces_Assign copies it.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

public class ProfileTests
{
	/// <summary>
	/// Hands back the XML text for content checks, together with the object read back from it.
	/// </summary>
	private static T RoundTrip<T>(T value, out string xml)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(T));
		StringWriter writer = new StringWriter();
		serializer.Serialize(writer, value);
		xml = writer.ToString();
		return (T)serializer.Deserialize(new StringReader(xml));
	}

	[Fact]
	public unsafe void ProfileWithNativeSurfacesAndAnglesIsWrittenAndRead()
	{
		// The three doubles written here come back as Angle_A, Angle_B and Angle_C: 45, -30 and
		// 90.
		byte* angle = (byte*)NativeHeap.Alloc(32);
		*(double*)(angle + 8) = 45;
		*(double*)(angle + 16) = -30;
		*(double*)(angle + 24) = 90;
		byte* surface = (byte*)NativeHeap.Alloc(20);
		// Three strings are set, and the slot left out shows as an empty ColourID in the XML.
		Module1.SetText((ATL.CStringT*)(surface + 4), "C7");
		Module1.SetText((ATL.CStringT*)(surface + 8), "Eloxal");
		Module1.SetText((ATL.CStringT*)(surface + 16), "White");

		Profile profile = new Profile { Is_Number = 4711, Length = 6500, ProfileType = "T", Use_Presettings = true };
		profile.Surfaces.Outside = new Surface((CCamSurface*)surface);
		profile.pSegmentList = new List<SegmentElement> { new SegmentElement { Bar = "1" }, new SegmentElement { Bar = "2" } };
		Machining machining = new Machining { ID = "M1", Tool = 12, Angle = new RotateAngle((CSchwenkwinkel*)angle) };
		profile.Presettings = new List<Group> { new Group {
			BgPositionList = new List<PositionElement> { new PositionElement { Position = 100 }, new PositionElement { Position = 900 } },
			ClampPositionList = new List<PositionElement> { new PositionElement { Position = 250 } },
			Bar = new PositionElement { Position = 6500 },
			MachiningList = new MachiningList { MachiningArray = new List<Machining> { machining } } } };

		Profile loaded = RoundTrip(profile, out string xml);
		// The inside surface was never set and is still written, with every attribute empty.
		Assert.Contains("<Inside CoatingID=\"\" Coating=\"\" ColourID=\"\" Colour=\"\" />", xml);
		Assert.Contains("<Outside CoatingID=\"C7\" Coating=\"Eloxal\" ColourID=\"\" Colour=\"White\" />", xml);
		Assert.Contains("<Segment Bar=\"1\" />", xml);
		Assert.Contains("<Bg Position=\"100\" />", xml);
		Assert.Contains("<ClampPositionList>", xml);
		Assert.Contains("<Angle Angle_A=\"45\" Angle_B=\"-30\" Angle_C=\"90\" />", xml);
		// Fields that were not set keep -1 in DxfRotation and BarSequenze_Optimized_IndexEnd, and
		// ProfileVersion reads 4.0.
		Assert.Equal(new[] { 4711L, -1, -1 }, new[] { loaded.Is_Number, loaded.DxfRotation, loaded.BarSequenze_Optimized_IndexEnd });
		Assert.Equal(4.0, loaded.ProfileVersion);
		Assert.True(loaded.Use_Presettings);
		Assert.Equal("White", loaded.Surfaces.Outside.Colour);
		Assert.Equal(new[] { "1", "2" }, loaded.pSegmentList.ConvertAll(s => s.Bar));
		Group group = loaded.Presettings[0];
		Assert.Equal(new[] { 100.0, 900 }, group.BgPositionList.ConvertAll(p => p.Position));
		Assert.Equal(250.0, group.ClampPositionList[0].Position);
		Assert.Equal(6500.0, group.Bar.Position);
		Assert.Equal(new[] { 45.0, -30, 90 }, new[] { group.MachiningList.MachiningArray[0].Angle.Angle_A, group.MachiningList.MachiningArray[0].Angle.Angle_B, group.MachiningList.MachiningArray[0].Angle.Angle_C });

		// A file that leaves the attributes and surfaces out reads as a new profile.
		Profile empty = (Profile)new XmlSerializer(typeof(Profile)).Deserialize(new StringReader("<Profile Length=\"10\" />"));
		// A file without those attributes yields the same -1 values and a surface set whose
		// strings are empty, not null.
		Assert.Equal(new[] { -1L, -1, -1 }, new[] { empty.DxfRotation, empty.BarSequenze_Optimized_IndexStart, empty.BarSequenze_Optimized_IndexEnd });
		Assert.Equal("", empty.Surfaces.Inside.CoatingID);
	}

	[Fact]
	public unsafe void ToolRecordBecomesToolDataInAToolStock()
	{
		// The values written into this record come back through ToolData's properties, as the
		// assertions below show; the two bytes set to 1 make two of the flags true, and the rest
		// stay false.
		byte* raw = (byte*)NativeHeap.Alloc(608);
		*(int*)(raw + 8) = 12;
		raw[34] = 1;
		*(double*)(raw + 40) = 250;
		*(int*)(raw + 160) = 20261214;
		*(double*)(raw + 504) = 1.5;
		*(int*)(raw + 548) = 2;
		raw[600] = 1;
		Module1.SetText((ATL.CStringT*)(raw + 156), "HSK63");
		Module1.SetText((ATL.CStringT*)(raw + 248), "Winkelkopf 90");
		Module1.SetText((ATL.CStringT*)(raw + 312), "Mill 8");
		Module1.SetText((ATL.CStringT*)(raw + 408), "A-100");

		ToolData tool = new ToolData((CToolData*)raw);
		Assert.Equal(new[] { "HSK63", "Winkelkopf 90", "Mill 8", "A-100" }, new[] { tool.Aufnahme, tool.NameWinkelkopf, tool.WzName, tool.ArtikelNr });
		Assert.Equal(new[] { 12, 20261214, 2 }, new[] { tool.ToolPlaceNr, tool.Eindatum, tool.PreDrillMode });
		Assert.Equal(new[] { 250.0, 1.5 }, new[] { tool.MaxWzlaenge, tool.VorschubBohren2 });
		Assert.Equal(new[] { false, true, false, true }, new[] { tool.Disabled, tool.Lock, tool.ToolBreakageCheck, tool.SpecialTool });

		CToolStockXml stock = new CToolStockXml { MaxToolLength = 300 };
		stock.aToolDataList.Add(tool);
		CToolStockXml loaded = RoundTrip(stock, out string xml);
		// The stock is written with ToolStock as its element name, and its list as a ToolData
		// element holding ToolData items.
		Assert.Contains("<ToolStock ", xml);
		Assert.Matches(@"<ToolData>\s*<ToolData>", xml);
		// Version reads 1 without being set.
		Assert.Equal(1, loaded.Version);
		Assert.Equal(300.0, loaded.MaxToolLength);
		Assert.Equal("Mill 8", loaded.aToolDataList[0].WzName);
		Assert.True(loaded.aToolDataList[0].Lock);
		Assert.Equal(20261214, loaded.aToolDataList[0].Eindatum);
	}

	/// <summary>The surfaces' colours, walking the list's nodes (next at 0, the surface at 8).</summary>
	private static unsafe List<string> Colours(CCamSurfaces* list)
	{
		List<string> colours = new List<string>();
		// The list's first word points to its head node. The walk starts at the head's next node
		// and stops when it comes back round to the head, so the head itself holds no surface.
		for (int node = *(int*)*(int*)list; node != *(int*)list; node = *(int*)node)
		{
			colours.Add(new Surface((CCamSurface*)(node + 8)).Colour);
		}
		return colours;
	}

	[Fact]
	public unsafe void SurfaceListAssignmentCopiesTheSurfacesInOrder()
	{
		// A freshly constructed list holds only its head node.
		CCamSurfaces* source = Module1.CCamSurfaces_Construct((CCamSurfaces*)NativeHeap.Alloc(8));
		int* head = (int*)*(int*)source;
		foreach (string colour in new[] { "White", "Red" })
		{
			int* node = (int*)NativeHeap.Alloc(40);
			// Int index 6 is byte 24: the surface at 8 plus the 16 used for the colour text above.
			Module1.SetText((ATL.CStringT*)(node + 6), colour);
			// Links the node in before the head, so it becomes the last one: it points on to the
			// head and back to the former last node, and both of those now point to it.
			node[0] = (int)head;
			node[1] = head[1];
			*(int*)head[1] = (int)node;
			head[1] = (int)node;
			// The count is kept in step with the nodes added, because the copy is checked against
			// it.
			source->m_nAnzahlFlaeche++;
		}
		CCamSurfaces* target = Module1.CCamSurfaces_Construct((CCamSurfaces*)NativeHeap.Alloc(8));
		Module1.CCamSurfaces_Assign(target, source);
		// Assigning a second time still leaves two surfaces, so assignment replaces the target's
		// contents instead of adding to them.
		Module1.CCamSurfaces_Assign(target, source);
		Assert.Equal(new[] { "White", "Red" }, Colours(target));
		Assert.Equal(2, target->m_nAnzahlFlaeche);
		int firstCopy = *(int*)*(int*)target;
		// The first copied node's colour field differs from the source node's, so the copy holds
		// its own string rather than sharing one.
		Assert.NotEqual(*(int*)(head[0] + 24), *(int*)(firstCopy + 24));
	}
}

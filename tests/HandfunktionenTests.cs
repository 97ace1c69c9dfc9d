/*
 * Tests the Handfunktion layout model from the Hf assembly and its tool data. One test builds
 * groups, codes and buttons and then round-trips a file through the static Save and Load. Another
 * pins down the hide flag. The last fills a raw 608-byte tool record on the native heap, reads it
 * through ToolData and round-trips a CToolStockXml through XmlSerializer.
 */
extern alias Hf;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using Hf::Handfunktionen;
using Xunit;
using HfToolData = Hf::ToolData;
using HfToolStock = Hf::CToolStockXml;
using HfGroup = Hf::Handfunktionen.Group;

public class HandfunktionenTests
{
	[Fact]
	public void LayoutIsBuiltSavedAndLoaded()
	{
		Handfunktion layout = new Handfunktion();
		HfGroup group = new HfGroup("Saw");
		Assert.True(layout.addGroup(group));
		// Groups are keyed by name, so a second group named Saw is refused.
		Assert.False(layout.addGroup(new HfGroup("Saw")));
		Code code = new Code(7);
		Assert.True(code.addButton(new Button("A", "up")));
		Assert.True(code.addButton(new Button("B", "down")));
		// addButton refuses a second key A. setButton replaces the existing A in place and fails
		// for an unknown key, so the list ends as replaced, down.
		Assert.False(code.addButton(new Button("A", "again")));
		Assert.True(code.setButton(new Button("A", "replaced")));
		Assert.False(code.setButton(new Button("C", "none")));
		Assert.Equal(new[] { "replaced", "down" }, code.m_buttonList.ConvertAll(b => b.m_strDescription));

		string file = Path.GetTempFileName();
		// Save takes no layout, so the loaded file holds group Test, code 1 and button Hallo
		// rather than the Saw group built above.
		Assert.True(Handfunktion.Save(file));
		Handfunktion loaded = Handfunktion.Load(file);
		Assert.Equal("Test", loaded.m_groupList[0].m_name);
		Assert.Equal("1", loaded.m_groupList[0].m_codeList[0].m_strID);
		Assert.Equal("Hallo", loaded.m_groupList[0].m_codeList[0].m_buttonList[0].m_strDescription);

		// A cut-off document and a missing file both make Load return null instead of throwing.
		File.WriteAllText(file, "<Handfunktion><Group Name=");
		Assert.Null(Handfunktion.Load(file));
		File.Delete(file);
		Assert.Null(Handfunktion.Load(file));
	}

	[Fact]
	public void OnlyTheExactTextTrueHides()
	{
		// Only the exact, case-sensitive text True hides, and a Code with no hide text is shown.
		Assert.True(new HfGroup { m_strHide = "True" }.isHidden());
		Assert.False(new HfGroup { m_strHide = "true" }.isHidden());
		Assert.False(new Code().isHidden());
		Assert.True(new Code { m_strHide = "True" }.isHidden());
	}

	/// <summary>The native string's way: the slot holds an 8-bit text (system code page) from the native heap.</summary>
	private static unsafe void PutText(byte* slot, string value)
	{
		byte[] bytes = Encoding.Default.GetBytes(value);
		// The extra byte ends the text. It stays zero because the heap hands out zeroed blocks,
		// which the empty ArtikelNr below also relies on.
		byte* text = (byte*)Hf::NativeHeap.Alloc((uint)bytes.Length + 1);
		Marshal.Copy(bytes, 0, (System.IntPtr)text, bytes.Length);
		*(int*)slot = (int)text;
	}

	[Fact]
	public unsafe void ToolRecordBecomesToolDataInAToolStock()
	{
		byte* raw = (byte*)NativeHeap.Alloc(608);
		*(int*)(raw + 8) = 12;
		*(int*)(raw + 28) = 3;
		// The byte at 33 makes the tool disabled and the byte at 600 makes it special, while Empty
		// stays false.
		raw[33] = 1;
		*(double*)(raw + 72) = 101.5;
		*(int*)(raw + 160) = 20261214;
		*(double*)(raw + 600 - 8) = 2.5;
		raw[600] = 1;
		PutText(raw + 156, "HSK63");
		PutText(raw + 312, "Fraeser 8");
		HfToolData tool = new HfToolData((Hf::CToolData*)raw);
		Assert.Equal(12, tool.ToolPlaceNr);
		Assert.Equal(3, tool.Type);
		Assert.False(tool.Empty);
		Assert.True(tool.Disabled);
		Assert.Equal(101.5, tool.WzLaenge1);
		Assert.Equal(20261214, tool.Eindatum);
		Assert.Equal(2.5, tool.DeepWorksStep);
		Assert.True(tool.SpecialTool);
		Assert.Equal("HSK63", tool.Aufnahme);
		Assert.Equal("Fraeser 8", tool.WzName);
		Assert.Equal("", tool.ArtikelNr);

		HfToolStock stock = new HfToolStock { MaxToolSpeed = 18000 };
		stock.aToolDataList.Add(tool);
		XmlSerializer serializer = new XmlSerializer(typeof(HfToolStock));
		StringWriter text = new StringWriter();
		serializer.Serialize(text, stock);
		Assert.Contains("<ToolStock", text.ToString());
		HfToolStock back = (HfToolStock)serializer.Deserialize(new StringReader(text.ToString()));
		// Version is never set here, yet it reads back as 1 after the round trip.
		Assert.Equal(1, back.Version);
		Assert.Equal(18000, back.MaxToolSpeed);
		Assert.Equal("Fraeser 8", back.aToolDataList[0].WzName);
		Assert.Equal(101.5, back.aToolDataList[0].WzLaenge1);
	}
}

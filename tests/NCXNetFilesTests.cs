/*
 * Drives the library's file- and network-backed helpers end to end: window-layout settings, the
 * machine settings file, network drive lists, the production log, zip archives, string encryption
 * and SMTP mail. Tests that write files do so under the folder from TempDir. That folder is named
 * per class instance and removed in Dispose, and xUnit builds a new instance for each test, so
 * tests never share files. Most tests store, clear or reload, and then assert what came back. They
 * finish with a missing or malformed file to pin the failure value: false, null or an empty
 * string. The mail test talks to local listeners started by TestHelpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CNetworkDriveList;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

public class NCXNetFilesTests : IDisposable
{
	/// <summary>
	/// A new Guid per instance keeps concurrent test runs from writing into the same folder.
	/// </summary>
	readonly string root = Path.Combine(Path.GetTempPath(), "ncxnet-" + Guid.NewGuid().ToString("N"));

	string TempDir()
	{
		// CreateDirectory does nothing when the folder already exists, so a test may call TempDir
		// several times and get the same path each time.
		Directory.CreateDirectory(root);
		return root;
	}

	public void Dispose()
	{
		// Tests that never called TempDir leave no folder, hence the check; the recursive delete
		// also removes nested folders such as the ones the zip test creates.
		if (Directory.Exists(root))
			Directory.Delete(root, true);
	}

	[Fact]
	public void WindowLayoutStoresAndLoadsEveryKindAndTracksResolution()
	{
		// The instance is process-wide, as the next assertion shows, so entries added here stay in
		// it; the list is cleared before loading so that the reload is what fills it.
		CWindowPositioning wp = CWindowPositioning.getInstance();
		Assert.Same(wp, CWindowPositioning.getInstance());
		wp.addSetting(new SplitterSetting { m_strId = "split", m_columnInfoList = new List<ColumnInfo> { new ColumnInfo(0, 120.5, 10) }, m_rowInfoList = new List<RowInfo> { new RowInfo(1, 40, 5) }, m_wndResolution = new WindowResolution(1920, 1080) });
		wp.addSetting(new WindowTableSetting { m_strId = "table", m_columnWidthList = new List<int> { 30, 60 } });
		wp.addSetting(new ComboBoxSetting { m_strId = "combo", m_index = 3 });
		wp.addSetting(new ValueSetting { m_strId = "value", m_value = 1 });
		// A second setting with the same id leaves one entry holding the later value: eight
		// settings are added, one id repeats, seven come back after loading, and "value" holds 7.
		wp.addSetting(new ValueSetting { m_strId = "value", m_value = 7 });
		wp.addSetting(new OpenGLSetting { m_strId = "gl", m_transparency = 0.25 });
		// The constructor's number and text come back as m_transparency 0.5 and id "work", while
		// m_bShowMachine stays false.
		wp.addSetting(new GLWorkingSetting(0.5, "work") { m_bShowTool = true });
		wp.addSetting(new MainFrameSetting("frame2"));
		MainFrameSetting main = wp.getWP().m_settingList.m_mainFrameSetting;
		// The first call leaves old and actual equal; the second moves 1920x1080 into m_oldRes and
		// keeps 1280x1024 as m_actualRes.
		main.setActualResolution(1920, 1080);
		Assert.True(main.m_oldRes.equals(main.m_actualRes));
		main.setActualResolution(1280, 1024);
		Assert.True(main.m_oldRes.equals(new WindowResolution(1920, 1080)));
		Assert.True(main.m_actualRes.equals(new WindowResolution(1280, 1024)));

		string file = Path.Combine(TempDir(), "layout.xml");
		Assert.True(wp.Store(file));
		// With the list emptied, every assertion below reads what Load parsed from the file.
		wp.getWP().m_settingList.m_list.Clear();
		Assert.True(wp.Load(file));
		Assert.True(wp.isPresetValid());
		SettingList list = wp.getWP().m_settingList;
		// The seven entries are split, table, combo, value, gl, work and frame2; the main-frame
		// setting is held apart in m_mainFrameSetting.
		Assert.Equal(7, list.m_list.Count);
		SplitterSetting split = (SplitterSetting)list.getAtIndex(list.getIndex("split"));
		Assert.Equal(120.5, split.m_columnInfoList[0].m_columnWidth);
		Assert.Equal(5, split.m_rowInfoList[0].m_rowMinHeight);
		Assert.True(split.m_wndResolution.equals(new WindowResolution(1920, 1080)));
		Assert.Equal(new List<int> { 30, 60 }, ((WindowTableSetting)list.getAtIndex(list.getIndex("table"))).m_columnWidthList);
		Assert.Equal(3, ((ComboBoxSetting)list.getAtIndex(list.getIndex("combo"))).m_index);
		Assert.Equal(7, ((ValueSetting)list.getAtIndex(list.getIndex("value"))).m_value);
		Assert.Equal(0.25, ((OpenGLSetting)list.getAtIndex(list.getIndex("gl"))).m_transparency);
		GLWorkingSetting work = (GLWorkingSetting)list.getAtIndex(list.getIndex("work"));
		Assert.True(work.m_bShowTool && !work.m_bShowMachine && work.m_transparency == 0.5);
		Assert.IsType<MainFrameSetting>(list.getAtIndex(list.getIndex("frame2")));
		// getIndex compares ids with case, so "Value" finds nothing although "value" is stored,
		// and -1 marks the miss.
		Assert.Equal(-1, list.getIndex("Value"));

		main = list.m_mainFrameSetting;
		// Whatever id was passed to MainFrameSetting, the loaded main-frame setting carries
		// "MainFrame", while "frame2" stays an ordinary list entry.
		Assert.Equal("MainFrame", main.m_strId);
		Assert.True(main.m_oldRes.equals(new WindowResolution(1920, 1080)) && main.m_actualRes.equals(new WindowResolution(1280, 1024)));
		// After loading, this call sets m_oldRes to the new 800x600, unlike the call made before
		// storing.
		main.setActualResolution(800, 600);
		Assert.True(main.m_oldRes.equals(new WindowResolution(800, 600)));

		// A failed load returns false and marks the preset invalid, yet leaves the seven entries
		// already loaded in place.
		Assert.False(wp.Load(file + ".missing"));
		Assert.False(wp.isPresetValid());
		Assert.Equal(7, wp.getWP().m_settingList.m_list.Count);
	}

	[Fact]
	public void MachineSettingsStoreTwoThenUpdateOne()
	{
		string file = Path.Combine(TempDir(), "vericut.xml");
		VericutXmlController ctrl = new VericutXmlController(file);
		// Load returns null while the file does not exist yet.
		Assert.Null(ctrl.Load());
		MachineEntry a = new MachineEntry { m_strMachine = "SBZ", m_bEnabled = true };
		a.m_machineSetting.m_strSweepPath = "sweep";
		a.m_machineSetting.m_strNCPath = "nc";
		MachineEntry b = new MachineEntry { m_strMachine = "HS100" };
		b.m_machineSetting.m_nWerkzeugMagazine = 2;
		// Store with only an entry writes to the file given to the constructor and appends, and
		// the two machines keep this order.
		Assert.True(ctrl.Store(a));
		Assert.True(ctrl.Store(b));

		MachineEntry update = new MachineEntry { m_strMachine = "SBZ" };
		update.m_machineSetting.m_strSweepPath = "sweep2";
		update.m_machineSetting.m_strToolPath = "tools";
		update.m_machineSetting.m_strProjektPath = "project";
		update.m_machineSetting.m_strNCPath = "nc2";
		update.m_machineSetting.m_nVorladeMagazinPlaetze = 4;
		update.m_machineSetting.m_nWerkzeugMagazinPlaetze = 24;
		update.m_machineSetting.m_nWerkzeugMagazine = 3;
		// An entry with an existing machine name replaces the stored one in place: SBZ stays
		// first, and m_bEnabled drops back to false because the update never set it.
		Assert.True(ctrl.Store(file, update));

		VericutXmlStructure structure = ctrl.Load();
		Assert.Equal(new[] { "SBZ", "HS100" }, structure.m_list.Select(e => e.m_strMachine));
		Assert.False(ctrl.getMachineEntry(structure, "SBZ").m_bEnabled);
		Assert.Equal("sweep2", ctrl.getSweepPath("SBZ"));
		Assert.Equal("nc2", ctrl.getNCPath("SBZ"));
		Assert.Equal("project", ctrl.getVCProjektPath("SBZ"));
		// getToolPath takes the file explicitly; the other getters read the file given to the
		// constructor.
		Assert.Equal("tools", ctrl.getToolPath(file, "SBZ"));
		Assert.Equal(4, (int)ctrl.getPreloadMagazinCount("SBZ"));
		Assert.Equal(24, (int)ctrl.getToolPlaceCount("SBZ"));
		Assert.Equal(3, (int)ctrl.getToolMagazinCount("SBZ"));
		Assert.Equal(2, (int)ctrl.getToolMagazinCount("HS100"));
		// A field that was never set reads back as an empty string rather than null.
		Assert.Equal("", ctrl.getSweepPath("HS100"));
		// Machine names match with case, so "hs100" finds no entry and null comes back.
		Assert.Null(ctrl.getMachineEntry(file, "hs100"));
	}

	[Fact]
	public void NetworkDrivesStoreAndLoad()
	{
		string file = Path.Combine(TempDir(), "drives.xml");
		// The list takes drives through a collection initializer; the second drive has an empty
		// password, which must survive the round trip.
		CNetworkDrivesXML drives = new CNetworkDrivesXML { new CNetworkDrive("user", "secret", "N:", @"\\server\share"), new CNetworkDrive("u2", "", "M:", @"\\server\other") };
		Assert.True(drives.Store(file));
		// The stored XML uses Netzlaufwerke as its element name.
		Assert.Contains("<Netzlaufwerke", File.ReadAllText(file));
		CNetworkDrivesXML loaded = CNetworkDrivesXML.Load(file);
		Assert.Equal(2, loaded.Count);
		Assert.Equal(new[] { "user", "secret", "N:", @"\\server\share" }, new[] { loaded[0].m_strUser, loaded[0].m_strPassword, loaded[0].m_strLocalName, loaded[0].m_strRemoteName });
		Assert.Equal("M:", loaded[1].m_strLocalName);
		// Load reports a missing file with null instead of an empty list.
		Assert.Null(CNetworkDrivesXML.Load(file + ".missing"));
	}

	[Fact]
	public void ProductionLogStartAndStopPaths()
	{
		string file = Path.Combine(TempDir(), "produced.xml");
		CProduced produced = new CProduced();
		// No log exists yet, so Load returns null.
		Assert.Null(produced.Load(file));

		// New format: start appends a started record, stop ends the last one.
		produced.InsertBarEntry("E1", "6000", "A1", 2, file, 1, "job", "", "obj", "white", true, false, false, 1);
		// Single proves that the start added exactly one bar record, with status 1 and only a
		// start time.
		CProduced_Entry bar = produced.Load(file).m_ProducedBarList.Single();
		Assert.Equal(1, bar.m_nStatus);
		Assert.NotEqual("", bar.m_TimeOfStartSignal);
		Assert.Equal("", bar.m_TimeOfEndSignal);
		Assert.Equal("job", bar.m_Jobname);
		produced.InsertBarEntry("E1", "6000", "A1", 2, file, 2, "job", "", "obj", "white", true, false, false, 1);
		CProduced_Data data = produced.Load(file);
		// Stopping with status 2 changes the first record in place rather than adding a second
		// one.
		Assert.Equal(2, data.m_ProducedBarList[0].m_nStatus);
		Assert.NotEqual("", data.m_ProducedBarList[0].m_TimeOfEndSignal);

		// Old format: the first call only creates the entry, the next one stamps it.
		produced.InsertBarEntry("E2", "5000", "A2", 1, file, 1, "job2", "", "obj2", "red", false, false, false, 1);
		// E2 is the second record; in the old format its first call leaves the start time empty.
		Assert.Equal("", produced.Load(file).m_ProducedBarList[1].m_TimeOfStartSignal);
		produced.InsertBarEntry("E2", "5000", "A2", 1, file, 1, "job2", "", "obj2", "red", false, false, false, 1);
		CProduced_Entry old = produced.Load(file).m_ProducedBarList[1];
		Assert.NotEqual("", old.m_TimeOfStartSignal);
		Assert.Equal("red", old.m_strColor);
		// There are two bar records in all, because the repeated old-format call for E2 stamped
		// the existing record instead of adding another.
		Assert.Equal(2, produced.Load(file).m_nProducedBar_Count);

		// Profiles: start, then stop finds the open record; add drops an open one first.
		List<CProduced_Bar_Entry> bars = new List<CProduced_Bar_Entry> { new CProduced_Bar_Entry("B1", 1, "job"), new CProduced_Bar_Entry("B2", 1, "job") };
		// The profile starts out holding bars B1 and B2.
		produced.InsertProfileEntry(false, "P1", "6500", "A1", 1, file, 2, 1, "job", "A1", "1", "obj", "uid", bars, false);
		// A second list for the open profile adds only the bars it does not hold yet.
		List<CProduced_Bar_Entry> more = new List<CProduced_Bar_Entry> { new CProduced_Bar_Entry("B2", 1, "job"), new CProduced_Bar_Entry("B3", 1, "job") };
		produced.InsertProfileEntry(false, "P1", "6500", "A1", 1, file, 2, 1, "job", "A1", "1", "obj", "uid", more, false);
		// Status 2 with no bar list ends the open P1 and gives it an end time.
		produced.InsertProfileEntry(false, "P1", "6500", "A1", 1, file, 2, 2, "job", "A1", "1", "obj", "uid", null, false);
		// A bar named for the last profile is added to it and stored.
		produced.InsertBarEntry("B4", "", "", 0, file, 1, "job", "p1", "", "", true, false, false, 0);
		// B4 was given with a lowercase "p1" and still ends up last in P1's bar list.
		data = produced.Load(file);
		CProduced_Entry profile = data.m_ProducedProfileList.Single();
		Assert.NotEqual("", profile.m_TimeOfStartSignal);
		Assert.NotEqual("", profile.m_TimeOfEndSignal);
		// B2 appears once although both lists held it: B1 and B2 come from the first list, B3 from
		// the second, and B4 from the bar entry.
		Assert.Equal(new[] { "B1", "B2", "B3", "B4" }, profile.m_ProducedBarList.Select(b => b.m_ElementName));
		produced.InsertProfileEntry(false, "P2", "6500", "A1", 1, file, 2, 1, "job", "A1", "1", "obj", "uid", null, false);
		// The second P2 call passes true, so the open P2 is dropped before it is added again; two
		// profiles remain, not three.
		produced.InsertProfileEntry(true, "P2", "6500", "A1", 1, file, 2, 1, "job", "A1", "1", "obj", "uid", null, false);
		data = produced.Load(file);
		Assert.Equal(2, data.m_nProducedProfile_Count);
		Assert.Equal(new[] { "P1", "P2" }, data.m_ProducedProfileList.Select(p => p.m_ElementName));

		// A truncated file makes Load return null instead of throwing.
		File.WriteAllText(file, "<CProduced_Data");
		Assert.Null(produced.Load(file));
	}

	/// <summary>
	/// Opens the archive, retrying up to 100 times at 100 ms intervals, about 10 seconds in all.
	/// Any exception while opening counts as not ready yet; once the retries run out, a
	/// TimeoutException names the path.
	/// </summary>
	static ZipFile WaitForZip(string path)
	{
		for (int i = 0; i < 100; i++)
		{
			try { return new ZipFile(path); }
			catch (Exception) { Thread.Sleep(100); }
		}
		throw new TimeoutException(path);
	}

	static string ReadEntry(ZipFile zip, string name)
	{
		// Reads one entry's whole content as text; for an encrypted entry the archive's Password
		// must be set first.
		using (StreamReader reader = new StreamReader(zip.GetInputStream(zip.GetEntry(name))))
			return reader.ReadToEnd();
	}

	[Fact]
	public void ZipWithFolderDepthsAddAndFind()
	{
		string root = TempDir();
		string dir = Path.Combine(root, "a", "b");
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "f1.txt"), "one");
		File.WriteAllText(Path.Combine(dir, "f2.nc"), "two");
		string zipPath = Path.Combine(root, "out", "job.zip");

		CSharpZipLib zipLib = new CSharpZipLib();
		// The number is how many parent folders stay in the entry name: f1.txt with 1 becomes
		// b/f1.txt, and f2.nc with 2 under prefix y becomes y/a/b/f2.nc.
		zipLib.addZipInfo(Path.Combine(dir, "f1.txt"), "", 1);
		// A folder with depth 0 is added under the prefix with its own name and contents, giving
		// x/b/f1.txt and x/b/f2.nc.
		zipLib.addZipInfo(dir, "x", 0);
		zipLib.addZipInfo(Path.Combine(dir, "f2.nc"), "y", 2);
		// A file that does not exist produces no entry, so four entries are written, not five.
		zipLib.addZipInfo(Path.Combine(dir, "gone.txt"), "", 0);
		// The test never creates the out folder, so writeZip makes it; 6 is passed as the level,
		// together with the password for the entries.
		zipLib.writeZip(zipPath, 6, "pw");
		using (ZipFile zip = WaitForZip(zipPath))
		{
			zip.Password = "pw";
			// The names are sorted because only the set of entries is checked, not their order in
			// the archive.
			Assert.Equal(new[] { "b/f1.txt", "x/b/f1.txt", "x/b/f2.nc", "y/a/b/f2.nc" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
			Assert.True(zip.GetEntry("y/a/b/f2.nc").IsCrypted);
			Assert.Equal("two", ReadEntry(zip, "y/a/b/f2.nc"));
		}
		// The lookup matches the file name without its extension, so f2.xml finds f2.nc.
		Assert.EndsWith("f2.nc", zipLib.getFilePathFromZip(zipPath, "pw", "f2.xml"));
		// Of the two f1.txt entries, b/f1.txt comes back, and searching names needs no password.
		Assert.Equal("b/f1.txt", zipLib.getFilePathFromZip(zipPath, null, "f1"));
		// Matching keeps case: "F1" finds nothing, and the miss is an empty string.
		Assert.Equal("", zipLib.getFilePathFromZip(zipPath, "pw", "F1"));

		string extra = Path.Combine(root, "g.txt");
		File.WriteAllText(extra, "three");
		// The new entry's name is the prefix followed by the full source path, as the read below
		// expects.
		CSharpZipLib.addFileToZip(zipPath, new CZipInfo(extra, "z", 0), 6, "pw", true);
		using (ZipFile zip = new ZipFile(zipPath))
		{
			zip.Password = "pw";
			// Five entries: the four written before plus g.txt, and the old ones still read back.
			Assert.Equal(5, (int)zip.Count);
			Assert.Equal("three", ReadEntry(zip, "z/" + extra.TrimStart('/')));
			Assert.Equal("one", ReadEntry(zip, "x/b/f1.txt"));
		}
		// No file with the suffix 2 is left beside the archive afterwards.
		Assert.False(File.Exists(zipPath + "2"));

		// Adding to an archive that is not there ends without one.
		string missing = Path.Combine(root, "none.zip");
		// The call runs on a task with a 10 second limit, so a call that never returns fails the
		// test instead of hanging it; no archive may appear.
		Assert.True(System.Threading.Tasks.Task.Run(() => CSharpZipLib.addFileToZip(missing, new CZipInfo(extra, "z", 0), 6, "", true)).Wait(10000));
		Assert.False(File.Exists(missing));
	}

	[Fact]
	public void EncryptionRoundTripAndWrongPassPhrase()
	{
		// The text holds non-ASCII letters so that the round trip also covers the text encoding.
		string text = "Bar 12: Fräsen über 6500 mm, Kühlung an; user=machine, password=geheim";
		// Decrypt must be given the same pass phrase, salt, hash name, iteration count,
		// 16-character vector and 256-bit key size.
		string cipher = CSecureFunctions.encrypt(text, "pass phrase", "s@1tValue", "SHA1", 2, "@1B2c3D4e5F6g7H8", 256);
		Assert.NotEqual(text, cipher);
		Assert.Equal(text, CSecureFunctions.decrypt(cipher, "pass phrase", "s@1tValue", "SHA1", 2, "@1B2c3D4e5F6g7H8", 256));
		string wrong = null;
		// A wrong pass phrase may either throw or return other text; either way the original must
		// not come back.
		try { wrong = CSecureFunctions.decrypt(cipher, "other phrase", "s@1tValue", "SHA1", 2, "@1B2c3D4e5F6g7H8", 256); }
		catch (System.Security.Cryptography.CryptographicException) { }
		Assert.NotEqual(text, wrong);
	}

	[Fact]
	public void MailWithRecipientsAndAttachmentAndFailure()
	{
		List<string> lines = new List<string>();
		// StartSmtpSink fills lines and hands back the port and the thread; each Join waits up to
		// 10 seconds before the lines are checked.
		int port = TestHelpers.StartSmtpSink(lines, out Thread sink);
		string attachment = Path.Combine(TempDir(), "report.txt");
		File.WriteAllText(attachment, "bar report");

		CMessageHandler handler = new CMessageHandler("127.0.0.1", port);
		handler.setMailAddressFrom("machine@example.org", "Machine");
		handler.addMailAddressTo("operator@example.org", "Operator", false);
		// The third argument, true, makes this the blind-copy recipient checked below.
		handler.addMailAddressTo("chief@example.org", "", true);
		Assert.True(handler.sendMessage("Bar ready", "Job finished", new[] { attachment }));
		Assert.True(sink.Join(10000));
		Assert.Contains(lines, l => l.StartsWith("MAIL FROM:<machine@example.org>"));
		Assert.Contains("RCPT TO:<operator@example.org>", lines);
		Assert.Contains("RCPT TO:<chief@example.org>", lines);
		Assert.Contains(lines, l => l.Contains("report.txt"));
		// The attachment's content appears as one Base64 line.
		Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("bar report")), lines);
		// The blind copy is sent but named in no header.
		Assert.DoesNotContain(lines, l => l.Contains("chief@example.org") && !l.StartsWith("RCPT"));

		// The recipient set with setMailAddressTo gets the next message.
		List<string> second = new List<string>();
		// The handler keeps its settings and only changes to the port of the new listener.
		handler.setPort(TestHelpers.StartSmtpSink(second, out sink));
		handler.setMailAddressTo("second@example.org");
		Assert.True(TestHelpers.ClosingBoxes(() => handler.sendMessage("Next bar", "Job started"), out _));
		Assert.True(sink.Join(10000));
		Assert.Contains("RCPT TO:<second@example.org>", second);

		// Nothing listens on the port any more: the send fails, a box is shown and false comes back.
		CMessageHandler failing = new CMessageHandler("127.0.0.1", port);
		// port still belongs to the first listener, whose thread has already ended, so the send
		// cannot connect.
		bool sent = TestHelpers.ClosingBoxes(() =>
		{
			failing.addMailAddressTo("no address", "", false);
			// The four-argument overload takes the sender and recipient directly.
			return failing.sendMessage("machine@example.org", "operator@example.org", "s", "b");
		}, out int closed);
		Assert.False(sent);
		// Two boxes are closed during this call, which also added an unusable address.
		Assert.Equal(2, closed);
		// The handler can send again once the server answers.
		List<string> retry = new List<string>();
		failing.setPort(TestHelpers.StartSmtpSink(retry, out sink));
		// After the failure, the same handler sends to the new listener and reaches the recipient
		// given in the call.
		Assert.True(failing.sendMessage("machine@example.org", "operator@example.org", "s", "b"));
		Assert.True(sink.Join(10000));
		Assert.Contains("RCPT TO:<operator@example.org>", retry);
	}
}

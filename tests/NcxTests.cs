/*
 * Reads NCX job text and checks the object model it turns into. NCX2CamXml loads a file and
 * reports failures through getErrorState and getError. NCXParser takes the lines and fills a new
 * CJob: each header line (JOB, BAR, CUT, WORK, MACRO, CONTOUR) opens a section whose "key = value"
 * lines apply until the next header. Bars collect cuts and works in file order, works of STRUCT -1
 * go to the bar's last macro, and CONTOUR points go to the last free-milling work. The tests cover
 * a full job, error reports, section limits, case and culture in keys and numbers, fallback
 * elements and quote stripping.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using NCXNet;
using Xunit;

public class NcxTests
{
	/// <summary>
	/// The WType letter picks the element, as the assertions show: D drill, C circle pocket, L
	/// longhole, R rectangle pocket, T tap, B countersink, S sawcut, V line, M free milling; the
	/// numbers after the letter fill that work's values. Text after // on the info line is dropped.
	/// B1 gives only supports 0 and 2, so support 1 stays null.
	/// </summary>
	private const string JobFile = @"JOB
info = ""Test job"" // not part of the info
JNo = 7
JIdentNo = ""J7""
JUserString0 = ""user""
OPTIONS
BAR
BIdentNo = ""B1""
BDescription = ""profile""
BLength = 6000.5
BWidth = 60
BHeight = 40
BCount = 3
BFT0OffsetX = 100
BFT2OffsetY2 = 5.25
BFT2TransZM = -1.5
BFT2IdentNo = S3
BColBox = 1 2 3 4
BMaxDistMid = 900
BMaxDiestEnd = 300
CUT
CLength = 1500
CAngleLH = 45
CUserParam2 = 1.5
CComNo = ""K1""
WORK
WType = D 8.5
WParent = ""STRUCT 0""
WSide = 2
WX1 = 10.12345
WY1 = 20
WDepth = 30
WUserParam3 = 4
WToolId = ""T8""
WORK
WType = C 20
WDepth = -1
WORK
WType = L 30 10
WX2 = 60
WY2 = 5
WORK
WType = R 40 20 3
WORK
WType = T 6 0 5 1 0
WORK
WType = B 12 90 0 2
WORK
WType = S 1 50 0.5 4
WORK
WType = V 3 1 100
WORK
WType = M 12 0 1
WMillDir = -1
CONTOUR
WMStartPos = 0 0 0
WMPos = 50 0 0
WMPos = 70 20 0 1 20
BAR
BIdentNo = ""B2""
BFT1OffsetX = 2500
BColBox = 0 0 60 40
CUT
CLength = 1200
MACRO
WMacroIdent = ""HINGE""
WX1 = 1800
WSide = 1
WXMirror = 1
WORK
WType = T 6
WParent = ""STRUCT -1""
WX1 = 10
WORK
WType = T 6
WParent = ""STRUCT -1""
WX1 = 90
";

	/// <summary>
	/// GetTempFileName creates the empty file, and each caller deletes it.
	/// </summary>
	private static string WriteFile(string text)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, text);
		return file;
	}

	/// <summary>
	/// Fails the test unless parse returns true; an error inside a section throws instead, as the
	/// last macro test shows.
	/// </summary>
	private static NCXParser Parse(params string[] lines)
	{
		StringCollection coll = new StringCollection();
		coll.AddRange(lines);
		NCXParser parser = new NCXParser();
		Assert.True(parser.parse(coll));
		return parser;
	}

	[Fact]
	public void JobFileReadsBackThroughTheConverter()
	{
		string file = WriteFile(JobFile);
		NCX2CamXml converter = new NCX2CamXml(file);
		converter.readCamProxNCX();
		File.Delete(file);
		Assert.False(converter.getErrorState(), converter.getError());

		CJob job = converter.getJob();
		Assert.Equal("Test job", job.getInfo());
		Assert.Equal(7, job.getJobNo());
		Assert.Equal("J7", job.getIdentNo());
		Assert.Equal("user", job.getUserString());
		Assert.True(job.getStandardNCX());
		Assert.Equal(2, job.getBarList().Count);

		NCXNetBar bar = job.getBarList()[0];
		Assert.Equal("B1", bar.getIdentNo());
		Assert.Equal("profile", bar.getDescription());
		// The key BMaxDiestEnd, spelled as in the file, is what fills getMaxDistEnd with 300.
		Assert.Equal(new[] { 6000.5, 60, 40, 900, 300 }, new[] { bar.getLength(), bar.getWidth(), bar.getHeight(), bar.getMaxDistMid(), bar.getMaxDistEnd() });
		Assert.Equal(3, bar.getCount());
		Assert.Equal(100, bar.getSupportArr()[0].getOffsetX());
		Assert.Null(bar.getSupportArr()[1]);
		Assert.Equal(5.25, bar.getSupportArr()[2].getOffsetY2());
		Assert.Equal(-1.5, bar.getSupportArr()[2].getTransZM());
		Assert.Equal("S3", bar.getSupportArr()[2].getIdentNo());
		CColBox box = Assert.Single(bar.getColBoxList());
		Assert.Equal(new double[] { 1, 2, 3, 4 }, new[] { box.getMinPoint().getX(), box.getMinPoint().getY(), box.getMaxPoint().getX(), box.getMaxPoint().getY() });

		Assert.Equal(new[] { "Cut", "Drill", "CirclePocket", "Longhole", "RectanglePocket", "Tap", "Countersink", "Sawcut", "Line", "FreeMilling" },
			bar.getElementList().Select(e => e.GetType().Name));
		// One CUT gives one segment; works do not count.
		Assert.Equal(1, bar.getSegmentCount());
		CWork[] works = bar.getElementList().Skip(1).Cast<CWork>().ToArray();
		Assert.Equal(new Enum[] { WorkType.workType.DRILL, WorkType.workType.CIRCLE_POCKET, WorkType.workType.LONGHOLE, WorkType.workType.RECTANGLE_POCKET, WorkType.workType.TAP, WorkType.workType.COUNTER_SINK, WorkType.workType.SAW_CUT, WorkType.workType.LINE, WorkType.workType.FREE_MILLING },
			works.Select(w => w.getWorkType()));

		Cut cut = (Cut)bar.getElementList()[0];
		Assert.Equal(1500, cut.getLength());
		Assert.Equal(45, cut.getAngleLH());
		Assert.Equal(1.5, cut.getUserParam(2));
		Assert.Equal("K1", cut.getComNo());

		Drill drill = (Drill)works[0];
		Assert.Equal(8.5, drill.getDiameter());
		Assert.Equal("STRUCT 0", drill.getParent());
		Assert.Equal(2, drill.getSide());
		// Values keep three decimals, rounded, so 10.12345 reads as 10.123.
		Assert.Equal(10.123, drill.getPoint1().getX());
		Assert.Equal(20, drill.getPoint1().getY());
		Assert.Equal(30, drill.getDepth());
		Assert.Equal("30", drill.getDepthAsString());
		Assert.Equal(4, drill.getUserParam(3));
		Assert.Equal("T8", drill.getToolID());
		Assert.Equal(20, ((CirclePocket)works[1]).getDiameter());
		Assert.Equal(-1, works[1].getDepth());
		Assert.Equal(10, ((Longhole)works[2]).getWidth());
		Assert.Equal(60, works[2].getPoint2().getX());
		Assert.Equal(3, ((RectanglePocket)works[3]).getCornerRadius());
		Assert.Equal(5, ((Tap)works[4]).getTapHoleDiameter());
		// In "T 6 0 5 1 0" the third number gives the tap hole diameter 5, and the fourth turns on
		// the core hole.
		Assert.True(((Tap)works[4]).getCoreHoleActiv());
		Assert.Equal(2, ((Countersink)works[5]).getCSDepth());
		Assert.Equal(4, ((Sawcut)works[6]).getCutWidth());
		Assert.Equal(100, ((Line)works[7]).getLengthBetweenCenterPoints());
		FreeMilling milling = (FreeMilling)works[8];
		Assert.Equal(1, milling.getMillSide());
		Assert.Equal(-1, milling.getMillDir());
		// WMStartPos and both WMPos lines become the three milling points; the extra "1 20" on the
		// last one marks it as an arc with radius 20.
		Assert.Equal(new double[] { 0, 50, 70 }, milling.getMillingList().Select(p => p.getX()));
		Assert.Equal(20, milling.getMillingList()[2].getRadius());
		Assert.Equal(1, milling.getMillingList()[2].getIsArc());

		NCXNetBar bar2 = job.getBarList()[1];
		Assert.Equal("B2", bar2.getIdentNo());
		Assert.Equal(2500, bar2.getSupportArr()[1].getOffsetX());
		Assert.Single(bar2.getColBoxList());
		Assert.Equal(new[] { "Cut", "Macro" }, bar2.getElementList().Select(e => e.GetType().Name));
		Macro macro = (Macro)bar2.getElementList()[1];
		Assert.Equal("HINGE", macro.getMacroIdent());
		// The file gives no WParent for the macro, yet it reports "STRUCT 0".
		Assert.Equal("STRUCT 0", macro.getParent());
		Assert.Equal(1800, macro.getX1());
		Assert.Equal(1, macro.getSide());
		Assert.Equal(1, macro.getXMirror());
		// The two STRUCT -1 works sit in the macro's list, not in the bar's element list.
		Assert.Equal(new double[] { 10, 90 }, macro.getWorkList().Select(w => w.getPoint1().getX()));
		Assert.All(macro.getWorkList(), w => Assert.IsType<Tap>(w));
		// Removing a cut takes it off the count too.
		bar2.removeBarElem(bar2.getElementList()[0]);
		// With the cut removed, the count falls from 1 to 0.
		Assert.Equal(0, bar2.getSegmentCount());
	}

	[Fact]
	public void ReadFailuresAreReportedNotThrown()
	{
		// "12,5x" is not a number, so the BAR section fails.
		string file = WriteFile("JOB\nJNo = 1\nBAR\nBIdentNo = B\nBLength = 12,5x\n");
		NCX2CamXml converter = new NCX2CamXml(file);
		converter.readNCXConverter();
		Assert.True(converter.getErrorState());
		// The message names the section and the line of its header, 3, not the line of the bad
		// value, 5; the job is then null.
		Assert.Contains("BAR at line 3", converter.getError());
		Assert.Null(converter.getJob());

		// A cut needs a bar before it.
		File.WriteAllText(file, "JOB\nCUT\nCLength = 10\n");
		converter = new NCX2CamXml(file);
		converter.readNCXConverter();
		Assert.Contains("CUT at line 2", converter.getError());

		// A contour belongs to the free-milling work read last.
		File.WriteAllText(file, "BAR\nWORK\nWType = D 5\nCONTOUR\nWMPos = 1 2 3\n");
		converter = new NCX2CamXml(file);
		converter.readNCXConverter();
		// A contour after a drill gives the general message, yet the job is kept with the drill
		// alone, unlike a failed BAR.
		Assert.Equal(file + ": a section could not be read", converter.getError());
		Assert.Single(converter.getJob().getBarList()[0].getElementList());

		// A contour after a new bar does not join the free milling of the bar before.
		File.WriteAllText(file, "BAR\nWORK\nWType = M 12 0 1\nBAR\nCONTOUR\nWMPos = 1 2 3\n");
		converter = new NCX2CamXml(file);
		// The second BAR ends the milling of the first, so the contour fails and the first bar's
		// milling list stays empty.
		converter.readNCXConverter();
		Assert.Equal(file + ": a section could not be read", converter.getError());
		Assert.Empty(((FreeMilling)converter.getJob().getBarList()[0].getElementList()[0]).getMillingList());

		File.Delete(file);
		converter = new NCX2CamXml(file);
		// Once the file is gone, the message starts with its path and no job is built.
		converter.readCamProxNCX();
		Assert.True(converter.getErrorState());
		Assert.StartsWith(file + ": ", converter.getError());
		Assert.Null(converter.getJob());
	}

	[Fact]
	public void SectionsRunFromTheirHeaderToTheNext()
	{
		// The line before any header is ignored, so JIdentNo stays null. Headers match without
		// case and with quotes and spaces around them, while "BDescription = CUT" is read as a
		// value, not as a header.
		NCXParser parser = Parse(
			"JIdentNo = before",
			"job",
			"JNo = 1",
			"JUserString0 = \"last\"",
			"  \"BAR\"  ",
			"BDescription = CUT",
			"BIdentNo = B",
			"CUT",
			"CPartNo = P");
		CJob job = parser.getJob();
		Assert.Null(job.getIdentNo());
		Assert.Equal(1, job.getJobNo());
		Assert.Equal("last", job.getUserString());
		NCXNetBar bar = Assert.Single(job.getBarList());
		Assert.Equal("CUT", bar.getDescription());
		Assert.Equal("B", bar.getIdentNo());
		Cut cut = (Cut)Assert.Single(bar.getElementList());
		Assert.Equal("P", cut.getPartNoString());

		// Each parse starts a new job.
		Assert.NotSame(job, Parse("JOB").getJob());
	}

	[Fact]
	public void KeysMatchWithoutCaseAndNumbersIgnoreTheCulture()
	{
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		// German number format writes a decimal comma, so this proves the reader uses the point
		// whatever the thread's culture.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			// Keys match without case, and the unknown BUnknown is skipped without an error. The
			// lowercase type letter r still gives a rectangle pocket, with its 1.5 read as the
			// length.
			NCXNetBar bar = Parse(
				"BAR",
				"blength = 1.23456",
				"bft1offsetx = 2.5",
				"BFT3IdentNo = \"S\"",
				"BUnknown = 9",
				"WORK",
				"wtype = r 1.5",
				"WHeight = 2.5",
				"WPAngleX = 12.5",
				"WUserParam0 = 3",
				"WUserParam9 = 4").getJob().getBarList()[0];
			// 1.23456 rounds to 1.235.
			Assert.Equal(1.235, bar.getLength());
			Assert.Equal(2.5, bar.getSupportEntry(1).getOffsetX());
			Assert.Equal("S", bar.getSupportEntry(3).getIdentNo());
			Assert.Null(bar.getSupportArr()[0]);
			RectanglePocket pocket = (RectanglePocket)Assert.Single(bar.getElementList());
			Assert.Equal(1.5, pocket.getLength());
			Assert.Equal(2.5, pocket.getHeight());
			Assert.Equal("2.5", pocket.getHeightAsString());
			Assert.Equal(12.5, pocket.getPAngleX());
			Assert.Equal("12.5", pocket.getPAngleXAsString());
			// The ten user parameters are indexed 0 to 9, and only the two that are given are
			// non-zero.
			Assert.Equal(new double[] { 3, 0, 0, 0, 0, 0, 0, 0, 0, 4 }, pocket.getUserParamArr());
			// The text setters read the file's decimal point too.
			pocket.setHeight("1.5");
			pocket.setDepth("2.5");
			pocket.setAngle("3.5");
			pocket.setPTransZ("4.5");
			Assert.Equal(new[] { 1.5, 2.5, 3.5, 4.5 }, new[] { pocket.getHeight(), pocket.getDepth(), pocket.getAngle(), pocket.getPTransZ() });
		}
		finally
		{
			// The thread's culture is restored even when an assertion fails, so other tests run
			// under the culture they started with.
			Thread.CurrentThread.CurrentCulture = culture;
		}
	}

	[Fact]
	public void WorksGoToTheirMacroOrBarAndUnknownTypesBecomeBugElements()
	{
		// WParent may come before or after WType in a work's section and still decides where the
		// work goes.
		NCXParser parser = Parse(
			"BAR",
			"MACRO",
			"WMacroIdent = M",
			"WORK",
			"WParent = STRUCT -1",
			"WType = D 4",
			"WORK",
			"WType = D 5",
			"WParent = STRUCT 0",
			"WORK",
			"WType = X 7",
			"WParent = STRUCT -1",
			"WX1 = 12",
			"WORK",
			"WX1 = 13");
		NCXNetBar bar = parser.getJob().getBarList()[0];
		// The unknown type and the work without WType both become BugElements on the bar, even the
		// one marked STRUCT -1.
		Assert.Equal(new[] { "Macro", "Drill", "BugElement", "BugElement" }, bar.getElementList().Select(e => e.GetType().Name));
		Macro macro = (Macro)bar.getElementList()[0];
		Assert.Equal(4, ((Drill)Assert.Single(macro.getWorkList())).getDiameter());
		Assert.Equal(5, ((Drill)bar.getElementList()[1]).getDiameter());

		BugElement bug = (BugElement)bar.getElementList()[2];
		// The message quotes the letter as read; without a WType it is empty, as below.
		Assert.Equal("WType \"X\" names no work", bug.getErrorMessage());
		Assert.Equal(WorkType.workType.BUG, bug.getWorkElement().getWorkType());
		Assert.Equal(12, bug.getWorkElement().getPoint1().getX());
		// The work type is BUG and X1 is still read, but the eight parameters stay zero: the 7
		// after X is not kept.
		Assert.Equal(new double[8], bug.getWorkElement().getArrParam());
		BugElement noType = (BugElement)bar.getElementList()[3];
		Assert.Equal("WType \"\" names no work", noType.getErrorMessage());
		Assert.Equal(13, noType.getWorkElement().getPoint1().getX());

		// A new bar has no macro yet for works of STRUCT -1.
		StringCollection coll = new StringCollection();
		coll.AddRange(new[] { "BAR", "MACRO", "BAR", "WORK", "WType = D 4", "WParent = STRUCT -1" });
		FormatException e = Assert.Throws<FormatException>(() => parser.parse(coll));
		Assert.Contains("WORK at line 4", e.Message);
	}

	[Fact]
	public void NormalizeStringTrimsAndDropsOnePairOfQuotes()
	{
		// The string is trimmed, one surrounding pair of quotes is removed, and the inside is
		// trimmed again, so " \"ab \" " gives "ab". An inner pair stays, a lone opening quote
		// stays, and a single quote or only spaces give an empty string.
		NCXParser parser = new NCXParser();
		Assert.Equal("ab", parser.normalizeString(" \"ab \" "));
		Assert.Equal("\"a\"", parser.normalizeString("\"\"a\"\""));
		Assert.Equal("\"a", parser.normalizeString(" \"a"));
		Assert.Equal("", parser.normalizeString("\""));
		Assert.Equal("", parser.normalizeString("   "));
	}
}

extern alias Drateria;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using D = Drateria::Module1;
using DMessageHandler = Drateria::CMessageHandler;
using DProducedBarEntry = Drateria::CProduced_Bar_Entry;

/// <summary>
/// ModulMachineDrateria: the archive serialization of Module1.cs and Module1.LocksAndArrays.cs, mail
/// and produced bar entry (003's copies), module start-up and locks. Records come from the stand-in
/// heap.
/// </summary>
public unsafe class DrateriaModuleTests
{
	private static void Counted()
	{
	}

	[Fact]
	public void ArraysGoThroughAnArchiveAndBack()
	{
		Drateria::nv* ints = (Drateria::nv*)NativeHeap.Alloc(20);
		D.hln(ints, 3, -1);
		for (int i = 0; i < 3; i++)
		{
			*D.GetIntAt(ints, i) = 100 + i;
		}
		Drateria::LineArray* lines = (Drateria::LineArray*)NativeHeap.Alloc(20);
		CGeoLineElement* line = (CGeoLineElement*)NativeHeap.Alloc(208);
		for (int i = 0; i < 2; i++)
		{
			*(double*)((byte*)line + 8) = 1.5 + i;
			*(double*)((byte*)line + 104 + 96) = -7 - i;
			Assert.Equal(i, D.AddLine(lines, line));
		}

		Drateria::CArchive* ar = D.NewMemoryArchive();
		D.SerializeIntArray(ints, ar);
		D.SerializeLineArray(lines, ar);
		D.LoadFromStart(ar);
		Drateria::nv* intsBack = (Drateria::nv*)NativeHeap.Alloc(20);
		Drateria::LineArray* linesBack = (Drateria::LineArray*)NativeHeap.Alloc(20);
		D.SerializeIntArray(intsBack, ar);
		D.SerializeLineArray(linesBack, ar);
		Assert.Equal(3, D.GetIntCount(intsBack));
		Assert.Equal(new[] { 100, 101, 102 }, Enumerable.Range(0, 3).Select(i => *D.GetIntAt(intsBack, i)).ToArray());
		Assert.Equal(2, D.GetLineCount(linesBack));
		Assert.Equal(2.5, *(double*)((byte*)D.GetLineAt(linesBack, 1) + 8));
		Assert.Equal(-8.0, *(double*)((byte*)D.GetLineAt(linesBack, 1) + 200));
		Assert.Throws<ArgumentException>(() => D.GetLineAt(linesBack, 2));

		// Data that runs out before the count is met ends the load with the end-of-file exception.
		Drateria::CArchive* ints3 = D.NewMemoryArchive();
		D.SerializeIntArray(ints, ints3);
		D.LoadFromStart(ints3);
		Assert.Throws<EndOfStreamException>(() => D.SerializeLineArray(linesBack, ints3));
		// No elements with a count is refused before anything is transferred.
		Assert.Throws<ArgumentException>(() => D.IntArray_SerializeElements(ar, null, 1));
	}

	[Fact]
	public void MailGoesToTheServerAndFailuresShowABox()
	{
		List<string> lines = new List<string>();
		int port = TestHelpers.StartSmtpSink(lines, out Thread sink);
		DMessageHandler handler = new DMessageHandler("127.0.0.1", port);
		handler.setMailAddressFrom("machine@example.com", "Drateria");
		handler.addMailAddressTo("operator@example.com", "Operator", false);
		handler.addMailAddressTo("lead@example.com", "Lead", true);
		string attachment = Path.GetTempFileName();
		Assert.True(handler.sendMessage("Bar 7 done", "Profile 4711 cut", new[] { attachment }));
		Assert.True(sink.Join(10000));
		Assert.Contains(lines, l => l.StartsWith("MAIL FROM:<machine@example.com>"));
		Assert.Contains(lines, l => l.StartsWith("RCPT TO:<operator@example.com>"));
		Assert.Contains(lines, l => l.StartsWith("RCPT TO:<lead@example.com>"));
		Assert.Contains(lines, l => l.StartsWith("Subject: Bar 7 done"));
		// The blind copy is named in no header; the attachment is released.
		Assert.DoesNotContain(lines, l => l.Contains("lead@example.com") && !l.StartsWith("RCPT"));
		using (new FileStream(attachment, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
		File.Delete(attachment);

		// The next message goes to the recipient set for it alone, without the last one's attachment.
		List<string> second = new List<string>();
		handler.setPort(TestHelpers.StartSmtpSink(second, out sink));
		handler.setMailAddressTo("second@example.com");
		Assert.True(TestHelpers.ClosingBoxes(() => handler.sendMessage("Bar 8 done", "Profile 4711 cut"), out _));
		Assert.True(sink.Join(10000));
		Assert.Equal(new[] { "RCPT TO:<second@example.com>" }, second.Where(l => l.StartsWith("RCPT")));
		Assert.DoesNotContain(second, l => l.Contains(Path.GetFileName(attachment)));

		// A malformed address is shown in a box, not thrown; a failed send is shown, reported and
		// drops the message.
		TestHelpers.ClosingBoxes(() => { handler.addMailAddressTo("no address", "Nobody", false); return 0; }, out int closed);
		Assert.Equal(1, closed);
		TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
		unused.Start();
		int closedPort = ((IPEndPoint)unused.LocalEndpoint).Port;
		unused.Stop();
		DMessageHandler failing = new DMessageHandler("127.0.0.1", closedPort);
		failing.setMailAddressFrom("machine@example.com");
		failing.addMailAddressTo("operator@example.com", "Operator", false);
		Assert.False(TestHelpers.ClosingBoxes(() => failing.sendMessage("s", "b"), out closed));
		Assert.Equal(1, closed);
		// The handler can send again once the server answers.
		List<string> retry = new List<string>();
		failing.setPort(TestHelpers.StartSmtpSink(retry, out sink));
		Assert.True(failing.sendMessage("machine@example.com", "operator@example.com", "s", "b"));
		Assert.True(sink.Join(10000));
		Assert.Contains("RCPT TO:<operator@example.com>", retry);
	}

	[Fact]
	public void ProducedBarEntryIsWrittenAndReadAsXml()
	{
		DProducedBarEntry entry = new DProducedBarEntry("Bar 7", 3, "Job 12") { m_strUID = "u1", m_nStatus = 2 };
		XmlSerializer serializer = new XmlSerializer(typeof(DProducedBarEntry));
		StringWriter text = new StringWriter();
		serializer.Serialize(text, entry);
		Assert.Contains("Job=\"Job 12\"", text.ToString());
		Assert.Contains("<ElementCount>3</ElementCount>", text.ToString());
		DProducedBarEntry back = (DProducedBarEntry)serializer.Deserialize(new StringReader(text.ToString()));
		Assert.Equal(("Bar 7", 3L, "Job 12", "u1", "", 2L), (back.m_ElementName, back.m_nElementCount, back.m_Jobname, back.m_strUID, back.m_strArtikelnummer, back.m_nStatus));
		back.init("Bar 8", 1, "Job 12", "A1", "P1", "u2");
		Assert.Equal(0L, back.m_nStatus);
	}

	[Fact]
	public void ModuleStartUpHoldsTheLockAndKeepsTheAtexitList()
	{
		// The first use of the module started it: the lock, the two lists, DynamicAtexitDestructor
		// registered first.
		Assert.True(D.IsLockInitialized());
		int references = D.lockReferences;
		Assert.Equal(2, references);
		int* begin = (int*)D.DecodePointer(D.__onexitbegin_m);
		Assert.Equal((int)(delegate*<void>)&D.DynamicAtexitDestructor, begin[0]);
		int count = (int)((int*)D.DecodePointer(D.__onexitend_m) - begin);
		Assert.Equal(32u, D.__exit_list_size_m);

		// References count up and down; the last release ends the lock, and nothing registers
		// without it; the next reference makes a new lock counting from 1.
		D.AcquireLockReference();
		Assert.Equal(3, D.lockReferences);
		for (int i = 0; i < 3; i++)
		{
			D.ReleaseLockReference();
		}
		Assert.False(D.IsLockInitialized());
		Assert.False(D.TryEnterLock());
		Assert.Equal(-1, D._atexit_m(&Counted));
		Assert.True(D.InitializeLock());
		Assert.Equal(1, D.lockReferences);
		Assert.True(D.TryEnterLock());
		Assert.True(D.TryExitLock());
		D.AcquireLockReference();

		// The list grows from 32 to 64 slots, keeping what it holds; a null function is refused.
		for (int i = 0; i < 40; i++)
		{
			Assert.Equal(0, D._atexit_m(&Counted));
		}
		Assert.Equal(-1, D._atexit_m(null));
		Assert.Equal(64u, D.__exit_list_size_m);
		begin = (int*)D.DecodePointer(D.__onexitbegin_m);
		Assert.Equal(count + 40, (int)((int*)D.DecodePointer(D.__onexitend_m) - begin));
		Assert.Equal((int)(delegate*<void>)&D.DynamicAtexitDestructor, begin[0]);
		Assert.Equal((int)(delegate*<void>)&Counted, begin[count + 39]);
	}
}

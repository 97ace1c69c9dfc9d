using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

// Message boxes are counted across the whole application (Application.OpenForms), so the test
// classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests of the message boxes and of the mail share.
/// </summary>
internal static class TestHelpers
{
	/// <summary>Runs f while a WinForms timer closes every open form (message boxes); counts the closed ones.</summary>
	internal static T ClosingBoxes<T>(Func<T> f, out int closed)
	{
		HashSet<Form> seen = new HashSet<Form>();
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
		timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) { form.Close(); seen.Add(form); } };
		timer.Start();
		try { return f(); }
		finally { timer.Stop(); timer.Dispose(); closed = seen.Count; }
	}

	/// <summary>Accepts one SMTP session on 127.0.0.1 and keeps every line the client sent.</summary>
	internal static int StartSmtpSink(List<string> lines, out Thread thread)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		thread = new Thread(() =>
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
				writer.WriteLine("220 localhost");
				bool data = false;
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					lines.Add(line);
					if (data) { if (line == ".") { data = false; writer.WriteLine("250 queued"); } continue; }
					string verb = line.Split(' ')[0].ToUpperInvariant();
					if (verb == "DATA") { data = true; writer.WriteLine("354 go on"); }
					else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
					else writer.WriteLine("250 OK");
				}
			}
			listener.Stop();
		});
		thread.IsBackground = true;
		thread.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}
}

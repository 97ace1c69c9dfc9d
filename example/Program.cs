// Does the host's part: creates the real classes of the three parts and sets them going on the
// files named on the command line.
extern alias Hf;
using System;
using System.IO;
using Hf::Handfunktionen;

internal static class Program
{
	private static int Main(string[] args)
	{
		foreach (string file in args)
		{
			if (file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
			{
				PrintLayout(file);
			}
		}
		return 0;
	}

	private static void PrintLayout(string file)
	{
		Handfunktion layout = Handfunktion.Load(file);
		if (layout == null)
		{
			Console.WriteLine("Hand-function layout " + file + ": cannot be read");
			return;
		}
		Console.WriteLine("Hand-function layout " + Path.GetFileName(file) + ":");
		foreach (Hf::Handfunktionen.Group group in layout.m_groupList)
		{
			Console.WriteLine("  Group " + group.m_name + (group.isHidden() ? " (hidden)" : ""));
			foreach (Code code in group.m_codeList)
			{
				Console.WriteLine("    Code " + code.m_strID + " " + code.m_strDescription + (code.isHidden() ? " (hidden)" : ""));
				foreach (Button button in code.m_buttonList)
				{
					Console.WriteLine("      Button " + button.m_strID + ": " + button.m_strDescription);
				}
			}
		}
	}
}

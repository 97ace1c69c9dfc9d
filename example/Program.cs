// Does the host's part: creates the real classes of the three parts and sets them going on the
// files named on the command line.
extern alias Drateria;
extern alias Hf;
using System;
using System.IO;
using Hf::Handfunktionen;
using DrateriaModule = Drateria::ModulMachineDrateria;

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
			else if (file == "drateria")
			{
				PrintDrateriaMachine();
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
		foreach (Group group in layout.m_groupList)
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

	/// <summary>
	/// Creates the Drateria machine through the module's factory and prints what the host asks of it.
	/// The machine access reads nothing of its object, so none is passed.
	/// </summary>
	private static unsafe void PrintDrateriaMachine()
	{
		Drateria::CMachine_Drateria* machine = (Drateria::CMachine_Drateria*)DrateriaModule.CreateMachineObject();
		int type;
		DrateriaModule.GetMachineType(null, &type);
		Console.WriteLine("Drateria machine: type " + type);
		Console.WriteLine("  maximum length " + DrateriaModule.GetMaximumLength(null) + ", unit factor " + DrateriaModule.GetUnitFactor(null) + ", default distance " + DrateriaModule.GetDefaultDistance(null));
		Console.Write("  save planes allowed:");
		for (int plane = 1; plane <= 6; plane++)
		{
			if (DrateriaModule.IsSavePlaneAllowed(machine, plane))
			{
				Console.Write(" " + plane);
			}
		}
		Console.WriteLine();
	}
}

// Does the host's part: creates the real classes of the three parts and sets them going on the
// files named on the command line.
extern alias Drateria;
extern alias Hf;
using System;
using System.IO;
using Hf::Handfunktionen;
using NCXNet;
using DrateriaModule = Drateria::ModulMachineDrateria;

internal static class Program
{
	/// <summary>
	/// Each argument is dispatched by its ending, ignoring case: ".xml" goes to the layout printer
	/// and ".ncx" to the job printer, and only the exact word "drateria" prints the machine. Any
	/// other argument is skipped without a message, and the exit code is 0 whatever was printed.
	/// </summary>
	private static int Main(string[] args)
	{
		foreach (string file in args)
		{
			if (file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
			{
				PrintLayout(file);
			}
			else if (file.EndsWith(".ncx", StringComparison.OrdinalIgnoreCase))
			{
				PrintJob(file);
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
		// Load gives null for a file it cannot read; the message then carries the full path and
		// nothing more is printed for it.
		if (layout == null)
		{
			Console.WriteLine("Hand-function layout " + file + ": cannot be read");
			return;
		}
		Console.WriteLine("Hand-function layout " + Path.GetFileName(file) + ":");
		// The tree is printed as groups, then codes, then buttons, two spaces deeper per level;
		// hidden groups and codes are still listed, only marked.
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

	private static void PrintJob(string file)
	{
		NCX2CamXml converter = new NCX2CamXml(file);
		// The path is given at construction but read only here. Errors come back through
		// getErrorState rather than as an exception, so the state has to be checked before getJob
		// is used.
		converter.readCamProxNCX();
		if (converter.getErrorState())
		{
			Console.WriteLine("NCX job not read: " + converter.getError());
			return;
		}
		CJob job = converter.getJob();
		Console.WriteLine("NCX job " + job.getJobNo() + " " + job.getIdentNo() + " (" + Path.GetFileName(file) + "): " + job.getInfo());
		foreach (NCXNetBar bar in job.getBarList())
		{
			Console.WriteLine("  Bar " + bar.getIdentNo() + " " + bar.getDescription() + ": " + bar.getLength() + " x " + bar.getWidth() + " x " + bar.getHeight() + ", count " + bar.getCount() + ", " + bar.getColBoxList().Count + " collision box(es)");
			// The support array can hold empty slots, which are skipped; the slot index is printed
			// so gaps stay visible, e.g. supports in slots 0 and 2 print as "Support 0" and
			// "Support 2".
			for (int i = 0; i < bar.getSupportArr().Length; i++)
			{
				if (bar.getSupportArr()[i] != null)
				{
					Console.WriteLine("    Support " + i + " " + bar.getSupportArr()[i].getIdentNo() + " at " + bar.getSupportArr()[i].getOffsetX());
				}
			}
			// Elements are told apart by type: cuts, macros whose own works are indented two
			// spaces more, BugElement entries carrying the read error, and every other element
			// taken as a CWork; an element of yet another type makes that cast throw
			// InvalidCastException.
			foreach (BarElement element in bar.getElementList())
			{
				if (element is Cut cut)
				{
					Console.WriteLine("    Cut " + cut.getPartNoString() + ": length " + cut.getLength() + ", angles " + cut.getAngleLH() + "/" + cut.getAngleRH());
				}
				else if (element is Macro macro)
				{
					Console.WriteLine("    Macro " + macro.getMacroIdent() + " at " + macro.getX1() + " on side " + macro.getSide());
					foreach (CWork work in macro.getWorkList())
					{
						PrintWork(work, "      ");
					}
				}
				else if (element is BugElement bug)
				{
					Console.WriteLine("    Not read: " + bug.getErrorMessage());
				}
				else
				{
					PrintWork((CWork)element, "    ");
				}
			}
		}
	}

	private static void PrintWork(CWork work, string indent)
	{
		// One line per work: its type, side, first point as X/Y, all parameters joined by spaces
		// and, for FreeMilling only, the number of its contour points.
		Console.WriteLine(indent + "Work " + work.getWorkType() + " on side " + work.getSide() + " at " + work.getPoint1().getX() + "/" + work.getPoint1().getY() + ", parameters " + string.Join(" ", work.getArrParam()) + (work is FreeMilling milling ? ", " + milling.getMillingList().Count + " contour points" : ""));
	}

	/// <summary>
	/// Creates the Drateria machine through the module's factory and prints what the host asks of it.
	/// The machine access reads nothing of its object, so none is passed.
	/// </summary>
	private static unsafe void PrintDrateriaMachine()
	{
		Drateria::CMachine_Drateria* machine = (Drateria::CMachine_Drateria*)DrateriaModule.CreateMachineObject();
		int type;
		// The type is written through the pointer into the local; the same null object is passed
		// to the limit getters below.
		DrateriaModule.GetMachineType(null, &type);
		Console.WriteLine("Drateria machine: type " + type);
		Console.WriteLine("  maximum length " + DrateriaModule.GetMaximumLength(null) + ", unit factor " + DrateriaModule.GetUnitFactor(null) + ", default distance " + DrateriaModule.GetDefaultDistance(null));
		Console.Write("  save planes allowed:");
		// Planes 1 to 6 are asked one by one and only the allowed ones are printed; with the
		// answers the tests expect, the line ends " 1 2 4 5 6".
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

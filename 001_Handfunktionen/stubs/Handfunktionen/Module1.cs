// Stand-in for the native side that Handfunktionen's ToolData reads through: the native string slot
// (ATL.CStringT, 4 bytes holding a pointer) and its text. The text is a NUL-terminated narrow string
// in the system code page (as NCXNet's native string keeps it), kept in the stand-in heap below 2 GiB.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CStringT
	{
	}
}

internal static unsafe class Module1
{
	private static sbyte* emptyText;

	/// <summary>
	/// The text of the native string in the slot; an empty slot reads as "".
	/// </summary>
	internal static sbyte* CStringT_GetString(ATL.CStringT* e)
	{
		int text = *(int*)e;
		if (text != 0)
		{
			return (sbyte*)text;
		}
		if (emptyText == null)
		{
			emptyText = (sbyte*)NativeHeap.Alloc(1);
		}
		return emptyText;
	}
}

// Stand-in for the native side that Handfunktionen's ToolData reads through: the native string slot
// (ATL.ad, 4 bytes holding a pointer) and its text. The text is a NUL-terminated UTF-16 string kept in
// the stand-in heap below 2 GiB.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ad
	{
	}
}

internal static unsafe class Module1
{
	private static char* emptyText;

	/// <summary>
	/// The text of the native string in the slot; an empty slot reads as "".
	/// </summary>
	internal static char* dzg(ATL.ad* e)
	{
		int text = *(int*)e;
		if (text != 0)
		{
			return (char*)text;
		}
		if (emptyText == null)
		{
			emptyText = (char*)NativeHeap.Alloc(2);
		}
		return emptyText;
	}

	/// <summary>
	/// Puts a copy of value into the slot, releasing the text it held.
	/// </summary>
	internal static void SetText(ATL.ad* e, string value)
	{
		NativeHeap.Free((void*)*(int*)e);
		char* text = (char*)NativeHeap.Alloc((uint)(value.Length + 1) * 2);
		for (int i = 0; i < value.Length; i++)
		{
			text[i] = value[i];
		}
		*(int*)e = (int)text;
	}
}

/*
 * Opaque 608-byte native record; ToolData reads its fields directly at fixed byte offsets.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 608)]
public struct CToolData
{
}

/*
 * Mirrors a 4-byte native text event carrying one character code.
 */
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct ImGuiInputEventText
{
    /* 0x00 */ [FieldOffset(0x0)] public uint Char;
}

/*
 * Holds eight packed uint colors, one slot per ImGuiWindowDockStyleCol value before COUNT.
 */
using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.ImGuiApi.Internal.InlineArrays;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = sizeof(uint) * 8)]
public struct ImGuiWindowDockStyle
{
    [FieldOffset(0)] public uint_8 Colors;
}

/*
 * Explicit 24-byte layout: LineOffsets fills bytes 0 to 15, and EndOffset sits at byte 16.
 */
using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 6)]
public struct ImGuiTextIndex
{
    [FieldOffset(0)] public ImVector<int> LineOffsets;
    [FieldOffset(sizeof(float) * 4)] public int EndOffset;
}

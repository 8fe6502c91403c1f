/*
 * Mirrors a 12-byte native mouse-wheel event: horizontal and vertical float amounts, then the
 * mouse source.
 */
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiInputEventMouseWheel
{
    /* 0x00 */ [FieldOffset(0x0)] public float WheelX;
    /* 0x04 */ [FieldOffset(0x4)] public float WheelY;
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiMouseSource MouseSource;
}

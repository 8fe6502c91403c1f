/*
 * Mirrors a 12-byte native mouse-position event: float X and Y, then the mouse source.
 */
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiInputEventMousePos
{
    /* 0x00 */ [FieldOffset(0x0)] public float PosX;
    /* 0x04 */ [FieldOffset(0x4)] public float PosY;
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiMouseSource MouseSource;
}

/*
 * Holds a frame count and two 16-bit counters in 8 bytes with no padding.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct ImGuiDebugAllocEntry
{
    [NativeTypeName("int")]
    [FieldOffset(0)]
    public int FrameCount;

    [NativeTypeName("unsigned short")]
    [FieldOffset(4)]
    public short AllocCount;

    [NativeTypeName("unsigned short")]
    [FieldOffset(6)]
    public short FreeCount;
}

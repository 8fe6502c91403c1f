/*
 * Mirrors a 16-byte native text buffer whose storage is the ImVector of bytes in Buf at offset 0.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct ImGuiTextBuffer
{
    [FieldOffset(0)] // ImGuiTextBuffer
    public fixed byte EmptyString[1];

    [FieldOffset(0)] // ImGuiTextBuffer
    public ImVector<byte> Buf;
}

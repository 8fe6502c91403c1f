/*
 * Mirrors a 16-byte native key/value store whose only member is an ImVector of ImGuiStoragePair
 * entries.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct ImGuiStorage
{
    [FieldOffset(0)] // ImGuiStorage
    public ImVector<ImGuiStoragePair> Data;
}

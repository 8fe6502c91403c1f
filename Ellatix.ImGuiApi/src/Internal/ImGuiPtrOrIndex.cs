using System.Runtime.InteropServices;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Size 16 is Ptr (8 bytes), Index (4 bytes) and 4 trailing padding bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImGuiPtrOrIndex
{
    /* 0x00 */ [FieldOffset(0x0)] public nint Ptr; // Either field can be set, not both. e.g. Dock node tab bars are loose while BeginTabBar() ones are in a pool.
    /* 0x08 */ [FieldOffset(0x8)] public int Index; // Usually index in a main pool.
}

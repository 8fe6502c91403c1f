/*
 * Mirrors a 16-byte native record: an 8-byte Ptr, a 4-byte count at 8 and a one-byte flag at 12,
 * followed by 3 bytes of padding.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct ImGuiTableSortSpecs
{
    [FieldOffset(0)] // ImGuiTableSortSpecs
    public Ptr<ImGuiTableColumnSortSpecs> Specs;

    [FieldOffset(8)] // ImGuiTableSortSpecs
    public int SpecsCount;

    [FieldOffset(12)] // ImGuiTableSortSpecs
    public Bool8 SpecsDirty;
}

/*
 * Mirrors a 12-byte native per-column sort entry: a 4-byte ID, two shorts packed into bytes 4 to
 * 7, and a 4-byte ImGuiSortDirection at 8.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct ImGuiTableColumnSortSpecs
{
    [FieldOffset(0)] // ImGuiTableColumnSortSpecs
    public ImGuiID ColumnUserID;

    [FieldOffset(4)] // ImGuiTableColumnSortSpecs
    public short ColumnIndex;

    [FieldOffset(6)] // ImGuiTableColumnSortSpecs
    public short SortOrder;

    [FieldOffset(8)] // ImGuiTableColumnSortSpecs
    public ImGuiSortDirection SortDirection;
}

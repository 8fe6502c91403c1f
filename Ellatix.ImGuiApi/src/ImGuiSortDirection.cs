/*
 * Sort directions stored as 4-byte ints, matching the slot at offset 8 of
 * ImGuiTableColumnSortSpecs.
 */
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

public enum ImGuiSortDirection : int
{
    None = 0, Ascending = 1, Descending = 2,
}

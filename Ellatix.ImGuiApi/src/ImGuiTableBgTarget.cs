/*
 * Table background targets as 4-byte int values 0 through 3.
 */
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

public enum ImGuiTableBgTarget : int
{
    None = 0, RowBg0 = 1, RowBg1 = 2, CellBg = 3,
}

/*
 * Request kinds stored as 4-byte ints, matching the Type slot at offset 0 of
 * ImGuiSelectionRequest.
 */
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

public enum ImGuiSelectionRequestType : int
{
    None = 0, SetAll = 1, SetRange = 2,
}

/*
 * Two contiguous uint values stored inline, with no heap allocation.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(2)]
public struct uint_2
{
    public uint Items;
}

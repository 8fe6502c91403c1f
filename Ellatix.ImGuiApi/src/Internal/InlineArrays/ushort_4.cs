/*
 * Four contiguous ushort values stored inline, with no heap allocation.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(4)]
public struct ushort_4
{
    public ushort Items;
}

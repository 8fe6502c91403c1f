/*
 * Two contiguous ImDrawListPtr slots, used by ImGuiViewportP.BgFgDrawLists, with no heap
 * allocation.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(2)]
public struct ImDrawListPtr_2
{
    public ImDrawListPtr Items;
}

using static Ellatix.ImGuiApi.ImGui;

namespace Ellatix.ImGuiApi;

/// <summary>Split/Merge functions are used to split the draw list into different layers which can be drawn into out
/// of order.
/// This is used by the Columns/Tables API, so items of each column can be batched together in a same draw call.</summary>
public static class ImDrawListSplitterExtensions
{
    /// <summary>
    /// Clear keeps allocated channel memory for reuse, whereas ClearFreeMemory releases it.
    /// </summary>
    public static unsafe void Clear(this ImDrawListSplitterPtr target)
        => PInvoke.ImDrawListSplitter_Clear((ImDrawListSplitter*)target);

    /// <summary>Releases ALL non-cleared memory.</summary>
    public static unsafe void ClearFreeMemory(this ImDrawListSplitterPtr target)
        => PInvoke.ImDrawListSplitter_ClearFreeMemory((ImDrawListSplitter*)target);

    /// <summary>
    /// Split must be paired with Merge on the same draw list before that list is rendered.
    /// </summary>
    public static unsafe void Split(this ImDrawListSplitterPtr target, ImDrawListPtr drawList, int count)
        => PInvoke.ImDrawListSplitter_Split((ImDrawListSplitter*)target, (ImDrawList*)drawList, count);

    public static unsafe void Merge(this ImDrawListSplitterPtr target, ImDrawListPtr drawList)
        => PInvoke.ImDrawListSplitter_Merge((ImDrawListSplitter*)target, (ImDrawList*)drawList);

    /// <summary>
    /// channelIdx must lie below the count passed to Split.
    /// </summary>
    public static unsafe void SetCurrentChannel(this ImDrawListSplitterPtr target, ImDrawListPtr drawList, int channelIdx)
        => PInvoke.ImDrawListSplitter_SetCurrentChannel((ImDrawListSplitter*)target, (ImDrawList*)drawList, channelIdx);
}

namespace Ellatix.VulkanApi;

/// <summary>
/// Represents an inline array of <see cref="StdVideoAV1FrameRestorationType"/> with 3 items.
/// </summary>
[InlineArray(3)]
public struct StdVideoAV1FrameRestorationType_3
{
    /// <summary>
    /// The first item of this array. E.g.: 'b' for uint32_t b[2].
    /// </summary>
    public StdVideoAV1FrameRestorationType Items;
}

/*
 * The driver fills this output structure with its recommended AV1 encode settings for one quality
 * level: rate-control flags, GOP and key-frame periods, bipredictive run length, temporal layers,
 * constant quantizer indices and reference limits. The GOP, key-frame, bipredictive and
 * temporal-layer values have matching fields in the AV1 rate-control info structure, so they can
 * be copied straight across.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1QualityLevelPropertiesKHR
{
    public VkVideoEncodeAV1QualityLevelPropertiesKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1QualityLevelPropertiesKHR;
    public void* Next;
    public VkVideoEncodeAV1RateControlFlagsKHR PreferredRateControlFlags;
    public int PreferredGopFrameCount;
    public int PreferredKeyFramePeriod;
    public int PreferredConsecutiveBipredictiveFrameCount;
    public int PreferredTemporalLayerCount;
    /// <summary>
    /// Held inline rather than by pointer, so all three indices are copied along with the struct.
    /// </summary>
    public VkVideoEncodeAV1QIndexKHR PreferredConstantQIndex;
    public int PreferredMaxSingleReferenceCount;
    public int PreferredSingleReferenceNameMask;
    public int PreferredMaxUnidirectionalCompoundReferenceCount;
    public int PreferredMaxUnidirectionalCompoundGroup1ReferenceCount;
    public int PreferredUnidirectionalCompoundReferenceNameMask;
    public int PreferredMaxBidirectionalCompoundReferenceCount;
    public int PreferredMaxBidirectionalCompoundGroup1ReferenceCount;
    public int PreferredMaxBidirectionalCompoundGroup2ReferenceCount;
    public int PreferredBidirectionalCompoundReferenceNameMask;
}

/*
 * Bit flags used when creating an image. Members are not in numeric order, and the KHR, EXT and
 * QCOM entries near the end reuse earlier bits under other names.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageCreateFlags 
{
    None = 0,
    SparseBindingBit = 1,
    SparseResidencyBit = 2,
    SparseAliasedBit = 4,
    MutableFormatBit = 8,
    CubeCompatibleBit = 16,
    AliasBit = 1024,
    SplitInstanceBindRegionsBit = 64,
    _2DArrayCompatibleBit = 32,
    BlockTexelViewCompatibleBit = 128,
    ExtendedUsageBit = 256,
    ProtectedBit = 2048,
    DisjointBit = 512,
    CornerSampledBitNV = 8192,
    DescriptorHeapCaptureReplayBitEXT = 65536,
    SampleLocationsCompatibleDepthBitEXT = 4096,
    SubsampledBitEXT = 16384,
    MultisampledRenderToSingleSampledBitEXT = 262144,
    _2DViewCompatibleBitEXT = 131072,
    VideoProfileIndependentBitKHR = 1048576,
    FragmentDensityMapOffsetBitEXT = 32768,
    AliasSingleLayerDescriptorBitKHR = 4194304,
    SplitInstanceBindRegionsBitKHR = SplitInstanceBindRegionsBit,
    _2DArrayCompatibleBitKHR = _2DArrayCompatibleBit,
    BlockTexelViewCompatibleBitKHR = BlockTexelViewCompatibleBit,
    ExtendedUsageBitKHR = ExtendedUsageBit,
    DisjointBitKHR = DisjointBit,
    AliasBitKHR = AliasBit,
    DescriptorBufferCaptureReplayBitEXT = DescriptorHeapCaptureReplayBitEXT,
    FragmentDensityMapOffsetBitQCOM = FragmentDensityMapOffsetBitEXT,
    /// <summary>
    /// FlagBitsMaxEnum is int.MaxValue, which sets every bit except the sign bit; it is not a real
    /// flag.
    /// </summary>
    FlagBitsMaxEnum = 2147483647,
    /// <summary>
    /// CubeCompatible and View2DCompatible repeat CubeCompatibleBit (16) and
    /// _2DViewCompatibleBitEXT (131072) under shorter names.
    /// </summary>
    CubeCompatible = 16,
    View2DCompatible = 131072,
}

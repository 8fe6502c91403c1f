/*
 * A 64-bit form of the image creation flags. Each member has the same value as its namesake in
 * VkImageCreateFlags, so a value can move between the two by a numeric cast.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageCreateFlags2KHR : ulong
{
    None = 0,
    SparseBindingBitKHR = 1,
    SparseResidencyBitKHR = 2,
    SparseAliasedBitKHR = 4,
    MutableFormatBitKHR = 8,
    CubeCompatibleBitKHR = 16,
    AliasSingleLayerDescriptorBitKHR = 4194304,
    _2DArrayCompatibleBitKHR = 32,
    SplitInstanceBindRegionsBitKHR = 64,
    BlockTexelViewCompatibleBitKHR = 128,
    ExtendedUsageBitKHR = 256,
    DisjointBitKHR = 512,
    AliasBitKHR = 1024,
    ProtectedBitKHR = 2048,
    SampleLocationsCompatibleDepthBitEXT = 4096,
    CornerSampledBitNV = 8192,
    SubsampledBitEXT = 16384,
    FragmentDensityMapOffsetBitEXT = 32768,
    DescriptorBufferCaptureReplayBitEXT = 65536,
    _2DViewCompatibleBitEXT = 131072,
    MultisampledRenderToSingleSampledBitEXT = 262144,
    VideoProfileIndependentBitKHR = 1048576,
}

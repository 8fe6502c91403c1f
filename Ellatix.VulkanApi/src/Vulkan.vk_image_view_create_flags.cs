/*
 * Image view creation flags using bits 1, 2 and 4.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageViewCreateFlags 
{
    None = 0,
    FragmentDensityMapDynamicBitEXT = 1,
    DescriptorBufferCaptureReplayBitEXT = 4,
    FragmentDensityMapDeferredBitEXT = 2,
    FlagBitsMaxEnum = 2147483647
}

/*
 * Out-of-band NV queue type: render (0) or present (1).
 */
namespace Ellatix.VulkanApi;

public enum VkOutOfBandQueueTypeNV 
{
    RenderNV = 0,
    PresentNV = 1,
    MaxEnumNV = 2147483647
}

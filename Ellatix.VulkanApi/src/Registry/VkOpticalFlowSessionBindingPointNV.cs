/*
 * Binding points of an NV optical flow session. MaxEnum is Vulkan's 32-bit sentinel, not a real
 * point.
 */
namespace Ellatix.VulkanApi;

public enum VkOpticalFlowSessionBindingPointNV
{
    MaxEnum = 0x7FFFFFFF
}

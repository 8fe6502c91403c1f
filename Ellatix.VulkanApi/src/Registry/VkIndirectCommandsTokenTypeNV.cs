/*
 * Token kinds for NV indirect layouts. MaxEnum is Vulkan's 32-bit sentinel, not a real kind.
 */
namespace Ellatix.VulkanApi;

public enum VkIndirectCommandsTokenTypeNV
{
    MaxEnum = 0x7FFFFFFF
}

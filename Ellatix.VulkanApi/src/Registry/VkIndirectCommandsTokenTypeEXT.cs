/*
 * Token kinds for EXT indirect layouts. MaxEnum is Vulkan's 32-bit sentinel, not a real kind.
 */
namespace Ellatix.VulkanApi;

public enum VkIndirectCommandsTokenTypeEXT
{
    MaxEnum = 0x7FFFFFFF
}

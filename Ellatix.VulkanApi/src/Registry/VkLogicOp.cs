/*
 * Framebuffer logic operations. Clear is 0, so a zeroed field selects it.
 */
namespace Ellatix.VulkanApi;

public enum VkLogicOp
{
    Clear = 0,
    MaxEnum = 0x7FFFFFFF
}

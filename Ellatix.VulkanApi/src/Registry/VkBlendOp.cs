/*
 * Blend operations; ADD and Add are aliases for 0, Max is 4.
 */
namespace Ellatix.VulkanApi;

public enum VkBlendOp
{
    ADD = 0,
    Add = 0,
    Max = 4,
    MaxEnum = 0x7FFFFFFF
}

/*
 * Swizzle enum that names the channel selectors R through A as the values 3 to 6.
 */
namespace Ellatix.VulkanApi;

public enum VkComponentSwizzle
{
    R = 3,
    G = 4,
    B = 5,
    A = 6,
    MaxEnum = 0x7FFFFFFF
}

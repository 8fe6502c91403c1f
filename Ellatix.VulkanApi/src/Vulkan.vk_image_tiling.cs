/*
 * Image tiling choices: optimal (0), linear (1) and DRM format modifier.
 */
namespace Ellatix.VulkanApi;

public enum VkImageTiling 
{
    Optimal = 0,
    Linear = 1,
    DrmFormatModifierEXT = 1000158000,
    MaxEnum = 2147483647
}

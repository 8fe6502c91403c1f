/*
 * Only MaxEnum is declared, so a Flags value of 0 sets no flags.
 */
namespace Ellatix.VulkanApi;

public enum VkHeadlessSurfaceCreateFlagsEXT
{
    MaxEnum = 0x7FFFFFFF
}

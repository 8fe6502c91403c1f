/*
 * Only the int.MaxValue sentinel is named; other values arrive by cast.
 */
namespace Ellatix.VulkanApi;

public enum VkSamplerYcbcrRange
{
    MaxEnum = 0x7FFFFFFF
}

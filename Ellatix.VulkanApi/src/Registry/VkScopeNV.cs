/*
 * Names just the int.MaxValue sentinel; other values come in by cast.
 */
namespace Ellatix.VulkanApi;

public enum VkScopeNV
{
    MaxEnum = 0x7FFFFFFF
}

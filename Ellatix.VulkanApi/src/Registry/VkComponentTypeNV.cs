/*
 * Component-type enum whose only named member is MaxEnum. Native results can still hold any int
 * value.
 */
namespace Ellatix.VulkanApi;

public enum VkComponentTypeNV
{
    MaxEnum = 0x7FFFFFFF
}

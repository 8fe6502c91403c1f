/*
 * Enum whose only named member is MaxEnum. Other values from native code still fit, because C#
 * enums accept unnamed values.
 */
namespace Ellatix.VulkanApi;

public enum VkColorSpaceKHR
{
    MaxEnum = 0x7FFFFFFF
}

/*
 * Device event kinds; only display hotplug (0) is defined.
 */
namespace Ellatix.VulkanApi;

public enum VkDeviceEventTypeEXT : int
{
    DisplayHotplugEXT = 0,
    MaxEnumEXT = 2147483647,
}

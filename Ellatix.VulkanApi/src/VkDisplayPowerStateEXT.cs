/*
 * Display power states, ordered off, suspend, on as 0 to 2.
 */
namespace Ellatix.VulkanApi;

public enum VkDisplayPowerStateEXT : int
{
    OffEXT = 0,
    SuspendEXT = 1,
    OnEXT = 2,
    MaxEnumEXT = 2147483647,
}

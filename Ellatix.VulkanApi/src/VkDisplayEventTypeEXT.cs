/*
 * Display event kinds; only first-pixel-out (0) is defined.
 */
namespace Ellatix.VulkanApi;

public enum VkDisplayEventTypeEXT : int
{
    FirstPixelOutEXT = 0,
    MaxEnumEXT = 2147483647,
}

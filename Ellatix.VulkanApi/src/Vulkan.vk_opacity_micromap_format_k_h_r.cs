/*
 * Opacity micromap formats, starting at 1; the EXT names are aliases for the KHR values.
 */
namespace Ellatix.VulkanApi;

public enum VkOpacityMicromapFormatKHR 
{
    _2StateKHR = 1,
    _4StateKHR = 2,
    _2StateEXT = _2StateKHR,
    _4StateEXT = _4StateKHR,
    MaxEnumKHR = 2147483647
}

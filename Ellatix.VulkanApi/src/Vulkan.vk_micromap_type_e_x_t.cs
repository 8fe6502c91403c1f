/*
 * Micromap kinds: opacity (0) and NV displacement (1000397000).
 */
namespace Ellatix.VulkanApi;

public enum VkMicromapTypeEXT 
{
    OpacityMicromapEXT = 0,
    DisplacementMicromapNV = 1000397000,
    MaxEnumEXT = 2147483647
}

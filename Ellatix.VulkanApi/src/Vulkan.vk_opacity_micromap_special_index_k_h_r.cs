/*
 * Special opacity micromap indices, all negative, from -1 to -5. Read as unsigned 32-bit, -1 is
 * 4294967295, so these values sit at the top of the index range.
 */
namespace Ellatix.VulkanApi;

public enum VkOpacityMicromapSpecialIndexKHR 
{
    FullyTransparentKHR = -1,
    FullyOpaqueKHR = -2,
    FullyUnknownTransparentKHR = -3,
    FullyUnknownOpaqueKHR = -4,
    ClusterGeometryDisableOpacityMicromapNV = -5,
    /// <summary>
    /// The EXT names are aliases for the first four KHR values.
    /// </summary>
    FullyTransparentEXT = FullyTransparentKHR,
    FullyOpaqueEXT = FullyOpaqueKHR,
    FullyUnknownTransparentEXT = FullyUnknownTransparentKHR,
    FullyUnknownOpaqueEXT = FullyUnknownOpaqueKHR,
    MaxEnumKHR = 2147483647
}

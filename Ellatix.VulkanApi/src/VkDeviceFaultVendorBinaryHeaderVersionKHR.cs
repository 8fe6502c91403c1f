/*
 * Vendor binary header version; only version 1 exists, named under both KHR and EXT.
 */
namespace Ellatix.VulkanApi;

public enum VkDeviceFaultVendorBinaryHeaderVersionKHR : int
{
    OneKHR = 1,
    OneEXT = 1,
    MaxEnumKHR = 2147483647,
}

/*
 * 64-bit decompression method flags; Gdeflate10BitEXT and Gdeflate10BitNV both equal 1.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkMemoryDecompressionMethodFlagsEXT : ulong
{
    None = 0,
    Gdeflate10BitEXT = 1,
    Gdeflate10BitNV = Gdeflate10BitEXT,
}

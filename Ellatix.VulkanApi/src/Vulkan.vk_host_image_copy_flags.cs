/*
 * One host image copy flag under four names, all equal to 1.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkHostImageCopyFlags 
{
    None = 0,
    MemcpyBit = 1,
    Memcpy = MemcpyBit,
    MemcpyBitEXT = MemcpyBit,
    MemcpyEXT = MemcpyBit,
    FlagBitsMaxEnum = 2147483647
}

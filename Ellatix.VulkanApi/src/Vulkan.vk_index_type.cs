/*
 * Index element sizes; Uint16 and Uint32 and the UInt8 EXT and KHR names are aliases.
 */
namespace Ellatix.VulkanApi;

public enum VkIndexType 
{
    UInt16 = 0,
    UInt32 = 1,
    UInt8 = 1000265000,
    NoneKHR = 1000165000,
    NoneNV = NoneKHR,
    UInt8EXT = UInt8,
    UInt8KHR = UInt8,
    MaxEnum = 2147483647,
    Uint16 = 0,
    Uint32 = 1,
}

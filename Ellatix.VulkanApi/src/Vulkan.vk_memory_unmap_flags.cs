/*
 * Memory unmap flags; ReserveBitEXT (1) is the only real flag.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkMemoryUnmapFlags 
{
    None = 0,
    ReserveBitEXT = 1,
    FlagBitsMaxEnum = 2147483647
}

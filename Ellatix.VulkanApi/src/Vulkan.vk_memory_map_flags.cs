/*
 * Memory map flags; PlacedBitEXT (1) is the only real flag.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkMemoryMapFlags 
{
    None = 0,
    PlacedBitEXT = 1,
    FlagBitsMaxEnum = 2147483647
}

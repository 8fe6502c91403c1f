/*
 * Memory heap flags using bits 1, 2 and 8; a raw 4 has no name here.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkMemoryHeapFlags 
{
    None = 0,
    DeviceLocalBit = 1,
    MultiInstanceBit = 2,
    TileMemoryBitQCOM = 8,
    MultiInstanceBitKHR = MultiInstanceBit,
    FlagBitsMaxEnum = 2147483647
}

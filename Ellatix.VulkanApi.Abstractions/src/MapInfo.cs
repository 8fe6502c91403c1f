/*
 * Describes a memory map request as the device memory plus a region and flags, which can be set
 * only at initialization. A bare VkDeviceMemory converts implicitly, with a new MapRegion and
 * default flags.
 */
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.Pointers.Allocation;

namespace Ellatix.VulkanApi.Abstractions;

public readonly struct MapInfo
{
    public readonly VkDeviceMemory Memory;
    readonly MapRegion mRegion;
    readonly VkMemoryMapFlags mFlags;
    
    public MapInfo(VkDeviceMemory memory)
    {
        Memory = memory;
        mRegion = new MapRegion();
        mFlags = default;
    }

    public MapRegion Region
    {
        get => mRegion;
        init => mRegion = value;
    }
    
    public VkMemoryMapFlags Flags
    {
        get => mFlags;
        init => mFlags = value;
    }

    public static implicit operator MapInfo(VkDeviceMemory memory) => new(memory);
}

/*
 * Maps an IMappable by checking the requested region against its MapSize and then handing an
 * allocation-relative request to MappedMemory.
 */
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public static class MappableExtensions
{
    public static MappedMemory Map<T>(this T mappable)
        where T : IMappable
    {
        return Map(mappable, new IMappable.MapInfo());
    }

    public static unsafe MappedMemory Map<T>(this T mappable, IMappable.MapInfo mapInfo)
        where T : IMappable
    {
        var region = mapInfo.Region;

        if (region.Offset > mappable.MapSize)
        {
            throw new ArgumentException("Byte offset exceeds buffer size", nameof(MapRegion.Offset));
        }

        // A WHOLE_SIZE request runs from the offset to the end. With a MapSize of 1024 and an
        // offset of 256, the size becomes 768.
        if (region.Size.Bytes == VK.WHOLE_SIZE)
        {
            region = region with { Size = mappable.MapSize - region.Offset };
        }

        if (region.Offset + region.Size > mappable.MapSize)
        {
            throw new ArgumentException("Data exceeds buffer size", nameof(MapRegion.Size));
        }

        // Shifts the offset by the mappable's own MapOffset, so the region is relative to the
        // allocation.
        var allocationMapInfo = new AllocationMapInfo(mappable.AllocationInfo)
        {
            Region = region with { Offset = region.Offset + mappable.MapOffset },
            Flags = mapInfo.Flags
        };

        // The null pointer makes the constructor map through the allocator.
        return new MappedMemory(allocationMapInfo, (Ptr)(void*)null);
    }
}

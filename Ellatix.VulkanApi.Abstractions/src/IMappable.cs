/*
 * Exposes a resource's allocation, map size and offset, plus a MapInfo pairing a default MapRegion
 * with memory-map flags.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IMappable
{
    AllocationInfo AllocationInfo { get; }
    ByteSize MapSize { get; }
    ByteSize MapOffset { get; }

    public readonly struct MapInfo
    {
        public MapInfo()
        {
        }

        public MapRegion Region { get; init; } = new();
        public VkMemoryMapFlags Flags { get; init; }
    }
}

/*
 * Describes one request to map part of an allocation: which allocation to map, the region within
 * it and the Vulkan map flags. The properties are init-only, so a request is built with an object
 * initializer and never changed afterwards. IsSubsetOf tests a request's region against a MapKey,
 * which records the pointer, offset and size of an existing mapping.
 */
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public readonly record struct AllocationMapInfo
{
    private readonly AllocationInfo _AllocationInfo;
    private readonly MapRegion _Region;
    private readonly VkMemoryMapFlags _Flags;

    public AllocationMapInfo(AllocationInfo AllocationInfo)
    {
        _AllocationInfo = AllocationInfo;
        _Region = new MapRegion();
        _Flags = default;
    }

    public AllocationInfo AllocationInfo
    {
        get => _AllocationInfo;
        init => _AllocationInfo = value;
    }

    public MapRegion Region
    {
        get => _Region;
        init => _Region = value;
    }

    public VkMemoryMapFlags Flags
    {
        get => _Flags;
        init => _Flags = value;
    }

    /// <summary>
    /// True when the key's range contains the whole region. For example, a key with offset 0 and
    /// size 256 contains a region with offset 64 and size 128, because 0 &lt;= 64 and 0 + 256 &gt;=
    /// 64 + 128.
    /// </summary>
    public bool IsSubsetOf(MapKey other)
    {
        return other.MapSize >= Region.Size && other.MapOffset <= Region.Offset
                                            && other.MapOffset + other.MapSize >= Region.Offset + Region.Size;
    }

    public void Deconstruct(out AllocationInfo AllocationInfo)
    {
        AllocationInfo = this.AllocationInfo;
    }

    /// <summary>
    /// Unlike the outer struct, this type is mutable and compares by value over its pointer, size
    /// and offset.
    /// </summary>
    public record struct MapKey
    {
        public MapKey(Ptr MapPtr, ByteSize MapSize, ByteSize MapOffset)
        {
            this.MapPtr = MapPtr;
            this.MapSize = MapSize;
            this.MapOffset = MapOffset;
        }

        public Ptr MapPtr { get; set; }

        public ByteSize MapSize { get; set; }

        public ByteSize MapOffset { get; set; }

        public readonly void Deconstruct(out Ptr MapPtr, out ByteSize MapSize, out ByteSize MapOffset)
        {
            MapPtr = this.MapPtr;
            MapSize = this.MapSize;
            MapOffset = this.MapOffset;
        }
    }
}

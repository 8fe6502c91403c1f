/*
 * Holds one mapped range of device memory, made up of the request that produced it and the host
 * pointer for that range. Constructing it with a null pointer asks the request's allocator to map
 * the memory, and Dispose calls Unmap to release it through the same allocator. Flush and
 * Invalidate send the region's offset and size to the device, and AsSpan views the region through
 * MapPtr. Equality compares both the request and the pointer.
 */
using System.Diagnostics.CodeAnalysis;
using Ellatix.Pointers;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi.Abstractions;

public readonly partial struct MappedMemory : IDisposable, IEquatable<MappedMemory>
{
    private readonly AllocationMapInfo _allocationMapInfo;
    public readonly Ptr MapPtr;

    private IAllocator Allocator => _allocationMapInfo.AllocationInfo.Allocator;
    public MapRegion Region => _allocationMapInfo.Region;
    public VkDeviceMemory DeviceMemory => _allocationMapInfo.AllocationInfo.Memory;

    internal MappedMemory(in AllocationMapInfo allocationAllocationMapInfo, Ptr existingPtr)
    {
        _allocationMapInfo = allocationAllocationMapInfo;
        MapPtr = existingPtr;

        // A non-null pointer is reused as it is, and no new mapping is made.
        if (existingPtr.IsNull())
        {
            MapPtr = allocationAllocationMapInfo.AllocationInfo.Allocator.MapMemory(_allocationMapInfo);
        }
    }

    /// <summary>
    /// Builds a region that starts at the given bytes and has the remaining size. For example, a
    /// Region.Size of 512 with 128 bytes gives offset 128 and size 384.
    /// </summary>
    public MappedMemory Offset(ByteSize bytes)
    {
        return Offset(new MapRegion() { Offset = bytes, Size = Region.Size - bytes });
    }

    public void Unmap()
    {
        Allocator.UnmapMemory(_allocationMapInfo);
    }

    /// <summary>
    /// Makes host writes in this region visible to the device, which non-coherent memory requires.
    /// </summary>
    public void Flush()
    {
        var device = Allocator.GetDevice();

        var range = new VkMappedMemoryRange
        {
            Memory = DeviceMemory,
            Offset = (ByteSize64)Region.Offset,
            Size = (ByteSize64)Region.Size
        };
        device.FlushMappedMemoryRanges([range]);
    }

    /// <summary>
    /// Makes device writes in this region visible to the host before MapPtr is read.
    /// </summary>
    public void Invalidate()
    {
        var device = Allocator.GetDevice();
        var range = new VkMappedMemoryRange
        {
            Memory = DeviceMemory,
            Offset = (ByteSize64)Region.Offset,
            Size = (ByteSize64)Region.Size
        };
        device.InvalidateMappedMemoryRanges([range]);
    }

    /// <summary>
    /// Gets the mapped data as a span of bytes.
    /// </summary>
    /// <returns>A span that contains the mapped data.</returns>
    public Span<byte> AsSpan()
    {
        return AsSpan<byte>();
    }

    /// <summary>
    /// Gets the mapped data as a span of a specified unmanaged type.
    /// </summary>
    /// <returns>A span that contains the mapped data.</returns>
    public unsafe Span<T> AsSpan<T>() where T : unmanaged
    {
        // A region smaller than one T is rejected. A larger region is cast by whole elements, so 6
        // bytes viewed as int give one element.
        if (Region.Size < ByteSize.Of<T>()) throw new ArgumentException("Requested data exceeds buffer size", nameof(T));
        return new Span<byte>(MapPtr, (int)Region.Size).Cast<byte, T>();
    }

    public void Dispose()
    {
        // Dispose does not flush, so writes to non-coherent memory need Flush before disposing.
        Unmap();
    }

    public static unsafe MappedMemory Map(AllocationMapInfo allocationMapInfo) =>
        new(allocationMapInfo, (Ptr)(void*)null);

    public bool Equals(MappedMemory other)
    {
        return _allocationMapInfo.Equals(other._allocationMapInfo) && MapPtr == other.MapPtr;
    }

    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        return obj is MappedMemory other && Equals(other);
    }

    /// <summary>
    /// Hashing uses only the request, which keeps the hash consistent with Equals, because equal
    /// values share the same request.
    /// </summary>
    public override int GetHashCode()
    {
        return _allocationMapInfo.GetHashCode();
    }
}

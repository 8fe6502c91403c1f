namespace Ellatix.VulkanApi.Abstractions;

public readonly partial struct MappedMemory
{
    /// <summary>
    /// A view into the same mapping, starting region.Offset bytes further in; it maps nothing new.
    /// </summary>
    public MappedMemory Offset(MapRegion region)
    {
        var subRegion = new MapRegion() { Offset = Region.Offset + region.Offset, Size = region.Size };
        return new MappedMemory(_allocationMapInfo with { Region = subRegion }, MapPtr.Offset(region.Offset));
    }

    /// <summary>
    /// The mapped bytes at the start of this view read as one T, by reference.
    /// </summary>
    public unsafe ref T As<T>() where T : unmanaged
        => ref *(T*)(void*)MapPtr;
}

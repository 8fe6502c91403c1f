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
}

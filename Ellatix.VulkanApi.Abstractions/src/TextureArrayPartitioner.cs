using System;
using Ellatix.Collections;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Partitions a single layered backing surface into unique layers.
/// </summary>
public class TextureArrayPartitioner : IRecycleImageViewPartitioner
{
    private readonly FreeListIndexPool _textureArraySlots;

    /// <inheritdoc />
    public ImageViewPartitionInfo BackingPartition { get; set; }

    /// <summary>
    /// Number of layers in the backing partition.
    /// </summary>
    public int TotalSlots => BackingPartition.LocalSubresourceRange.LayerCount;

    /// <summary>
    /// Creates a partitioner that slices the given backing partition by array layers.
    /// </summary>
    /// <param name="backingPartition">Descriptor of the layered physical surface whose layers supply the partitions.</param>
    public TextureArrayPartitioner(ImageViewPartitionInfo backingPartition)
    {
        BackingPartition = backingPartition;
        // Fixed capacity: layers beyond the backing partition's layer count cannot be handed out.
        _textureArraySlots = new FreeListIndexPool(
            backingPartition.LocalSubresourceRange.LayerCount,
            allowResize: false);
    }

    /// <inheritdoc />
    public bool TryCreatePartition(in ImageViewPartitionInfo.CreateInfo createInfo, out ImageViewPartitionInfo partition)
    {
        // Each partition spans a whole layer, so any extent up to the backing size fits.
        if (createInfo.Extent.Width > BackingPartition.Extent.Width ||
            createInfo.Extent.Height > BackingPartition.Extent.Height ||
            createInfo.Extent.Depth > BackingPartition.Extent.Depth)
        {
            throw new ArgumentException("Extent mismatch");
        }

        if (createInfo.LayerCount > 1)
            throw new ArgumentException("ArraySlots must be 1");

        if (!TryAllocateSlot(out int slot))
        {
            partition = default;
            return false;
        }

        ImageViewPartitionInfo derivative = BackingPartition with
        {
            Partitioner = this,
            Extent = createInfo.Extent,
            ArrayCount = 1,
            ArrayOffset = BackingPartition.ArrayOffset + slot,
        };

        partition = derivative;
        return true;
    }

    /// <summary>
    /// Allocates a free layer slot.
    /// </summary>
    /// <param name="slot">The allocated layer index.</param>
    /// <returns>False when every layer is occupied.</returns>
    public bool TryAllocateSlot(out int slot)
    {
        return _textureArraySlots.TryAdd(out slot);
    }

    /// <inheritdoc />
    public void FreePartition(in ImageViewPartitionInfo inAllocation)
    {
        FreeSlot(inAllocation.ArrayOffset - BackingPartition.ArrayOffset);
    }

    /// <summary>
    /// Frees a layer slot.
    /// </summary>
    /// <param name="slot">The layer index to return to the pool.</param>
    public void FreeSlot(int slot)
    {
        _textureArraySlots.Remove(slot);
    }

    /// <summary>
    /// Switches to a different backing partition and empties the pool.
    /// </summary>
    /// <param name="info">Descriptor of the new backing surface.</param>
    public void Reset(ImageViewPartitionInfo info)
    {
        BackingPartition = info;
        _textureArraySlots.Clear();
        // Capacity follows the new surface's layer count, which may differ from the old one.
        _textureArraySlots.Capacity = BackingPartition.LocalSubresourceRange.LayerCount;
    }
}

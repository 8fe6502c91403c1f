/*
 * Hands out consecutive byte ranges from a backing buffer partition by moving an offset forward,
 * optionally rounding each size up to an alignment. Single ranges are never returned. Reset
 * rewinds the offset to zero, after which new ranges overlap any created before.
 */
using Ellatix.Memory;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi.Abstractions;

public class LinearBufferPartitioner : IBufferPartitioner, ISize
{
    /// <summary>
    /// Zero, the default, turns alignment off. Any other value must be a power of two for the
    /// bit-mask rounding to work.
    /// </summary>
    public readonly ByteSize Alignment;
    public BufferPartitionInfo BackingPartition { get; set; }
    public ByteSize Capacity => BackingPartition.PartitionSize;
    public ByteSize CurrentOffset { get; private set; }
    int ISize.Size => (int) Capacity;

    public ByteSize FreeSpace
    {
        get => Capacity - CurrentOffset;
    }

    public LinearBufferPartitioner(BufferPartitionInfo backingPartition, ByteSize alignment = default)
    {
        Alignment = alignment;
        BackingPartition = backingPartition;

        // The backing bind offset must already be aligned, because only sizes are rounded and
        // start offsets are not.
        if (Alignment > 0 && GetAlignedOffset(Alignment, backingPartition.BindOffset) != backingPartition.BindOffset)
            throw new Exception("Invalid alignment of backing buffer partition");
    }

    public bool TryCreatePartition(BufferPartitionInfo.CreateInfo info, out BufferPartitionInfo partition)
    {
        // Rounding the size keeps each following offset a multiple of Alignment, so with alignment
        // 256 a 300-byte request takes 512 bytes.
        var size = Alignment > 0 ? GetAlignedOffset(Alignment, info.Size) : info.Size;

        if (CurrentOffset + size > Capacity)
        {
            partition = default;
            return false;
        }

        var bindOffset = CurrentOffset;
        CurrentOffset += size;

        // Offsets are relative to the backing buffer, so they add the backing partition's own
        // offset.
        partition = new BufferPartitionInfo(
            Partitioner: this,
            BufferInfo: BackingPartition.BufferInfo,
            PartitionOffset: bindOffset + BackingPartition.PartitionOffset,
            PartitionSize: size
        );

        return true;
    }

    public void Reset(BufferPartitionInfo info)
    {
        BackingPartition = info;
        CurrentOffset = ByteSize.Zero; // Return to the start of the allocation
    }

    /// <summary>
    /// Adds alignment - 1 and clears the low bits: (300 + 255) &amp; ~255 = 512.
    /// </summary>
    public static ByteSize GetAlignedOffset(ByteSize alignment, ByteSize offset)
    {
        return ByteSize.Of((ulong) (offset + alignment - 1) & ~(ulong) (alignment - 1));
    }
}

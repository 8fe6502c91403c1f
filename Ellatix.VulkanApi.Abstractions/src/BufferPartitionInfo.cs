using System;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Describes a partition within a buffer, which can be used for allocations.
/// </summary>
/// <remarks>
/// This can be used either to describe the parent "Allocation", or a partitioned element
/// </remarks>
/// <param name="Partitioner">The partitioner that created this partition. May be <c>null</c>, in which case the partition accounts as a full buffer allocation.</param>
/// <param name="BufferInfo">Information about the underlying buffer allocation that this partition resides in.</param>
/// <param name="PartitionOffset">Byte offset, relative to the start of <paramref name="BufferInfo" />, at which this partition begins.</param>
/// <param name="PartitionSize">Length of this partition in bytes.</param>
public readonly record struct BufferPartitionInfo(
    IBufferPartitioner? Partitioner,
    BufferAllocationInfo BufferInfo,
    ByteSize PartitionOffset,
    ByteSize PartitionSize
) : IMappable, IBindBuffer
{
    /// <summary>
    /// Information used to create a partition from a <see cref="IBufferPartitioner" />.
    /// </summary>
    /// <param name="Size">Requested size of the new partition, in bytes.</param>
    public record struct CreateInfo(ByteSize Size);

    /// <summary>
    /// The underlying Vulkan buffer handle that this partition resides in.
    /// </summary>
    public VkBuffer VkBuffer => BufferInfo.VkBuffer;

    /// <summary>
    /// The offset, in bytes, at which the underlying Vulkan buffer should be <b>bound</b>
    /// so that the partition is then addressable starting at offset 0 within the bound region.
    /// </summary>
    public ByteSize BindOffset => BufferInfo.BufferOffset + PartitionOffset;

    /// <summary>
    /// The absolute, offset within the underlying backing memory at which this partition begins.
    /// </summary>
    /// <remarks>
    /// This accounts for both the offset of the buffer within its underlying memory allocation,
    /// and the offset of this partition within the buffer.
    /// </remarks>
    public ByteSize MemoryOffset => BufferInfo.AllocationInfo.AllocOffset + BindOffset;

    /// <summary>
    /// Whether this represents a full buffer allocation rather than a partition carved out of one.
    /// </summary>
    public bool IsFullPartition => Partitioner == null;

    /// <summary>
    /// Creates a partition spanning the entirety of a <see cref="BufferAllocationInfo" />.
    /// </summary>
    /// <param name="bufferAllocationInfo">Allocation info for the full buffer. The returned partition has no <see cref="Partitioner" /> and uses the whole buffer.</param>
    /// <returns>A partition covering the whole buffer, with <see cref="PartitionOffset" /> zero and <see cref="PartitionSize" /> equal to <see cref="BufferAllocationInfo.BufferSize" />.</returns>
    public static BufferPartitionInfo FullPartition(BufferAllocationInfo bufferAllocationInfo)
    {
        // With a zero partition offset, BindOffset equals the buffer's own BufferOffset, and
        // MemoryOffset adds only the allocation offset.
        return new BufferPartitionInfo(null, bufferAllocationInfo, ByteSize.Zero, bufferAllocationInfo.BufferSize);
    }

    /// <summary>
    /// Frees this partition back to its owner.
    /// </summary>
    /// <remarks>
    /// If <see cref="Partitioner" /> implements <see cref="IRecycleBufferPartitioner" />, its
    /// <see cref="IRecycleBufferPartitioner.FreePartition" /> is used. If the partition has no partitioner
    /// (i.e. it is a full buffer allocation), the underlying allocation is freed through its owning
    /// buffer allocator. Otherwise, the call is a no-op for partitioners that do not support recycling.
    /// </remarks>
    public void Free()
    {
        // A recycling partitioner is checked first. A null partitioner frees the whole buffer
        // through its allocator, and any other partitioner leaves this call with no effect.
        if (Partitioner is IRecycleBufferPartitioner recycler)
        {
            // BinaryTreeBufferPartitioner looks the block up by PartitionOffset alone and throws
            // if no live block starts there.
            recycler.FreePartition(this);
        }
        else if (Partitioner == null)
        {
            ((IBufferAllocator)BufferInfo.AllocationInfo.Allocator).FreeAllocation(BufferInfo);
        }
    }

    /// <summary>
    /// Unlike BindOffset and MemoryOffset, the map offset is PartitionOffset alone, without the
    /// buffer offset or the allocation offset. Example: a buffer offset of 256, a partition offset
    /// of 4096 and an allocation offset of 65536 give a bind offset of 4352, a memory offset of
    /// 69888 and a map offset of 4096.
    /// </summary>
    AllocationInfo IMappable.AllocationInfo => BufferInfo.AllocationInfo;
    ByteSize IMappable.MapSize => PartitionSize;
    ByteSize IMappable.MapOffset => PartitionOffset;
}

/// <summary>
/// Helper extensions for any <see cref="IBufferPartitioner" />, and <see cref="BufferPartitionInfo.CreateInfo" />.
/// </summary>
public static class BufferPartitionerExtensions
{
    /// <param name="partitioner">The partitioner to allocate from.</param>
    /// <param name="createInfo">Size of the requested partition.</param>
    /// <returns>The newly created partition.</returns>
    /// <exception cref="OutOfMemoryException">The partitioner cannot service the request, typically because <see cref="BufferPartitionInfo.CreateInfo.Size" /> exceeds its max element size or its free space.</exception>
    public static BufferPartitionInfo CreatePartition<T>(this T partitioner, in BufferPartitionInfo.CreateInfo createInfo) where T : IBufferPartitioner
    {
        // A failed request surfaces as OutOfMemoryException. TryCreatePartition is the path that
        // does not throw.
        if (!partitioner.TryCreatePartition(createInfo, out var partition))
        {
            throw new OutOfMemoryException("Failed to create partition");
        }
        return partition;
    }

    /// <summary>
    /// Resets the partitioner using its current <see cref="IBufferPartitioner.BackingPartition" />.
    /// Equivalent to calling <see cref="IBufferPartitioner.Reset" /> with an unchanged backing range.
    /// </summary>
    public static void Reset(this IBufferPartitioner partitioner)
    {
        // For BinaryTreeBufferPartitioner this drops every live block and makes every outstanding
        // id stale, while keeping the same backing range.
        partitioner.Reset(partitioner.BackingPartition);
    }
}

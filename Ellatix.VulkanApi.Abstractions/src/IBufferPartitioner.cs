/*
 * Holds a backing BufferPartitionInfo that only implementers can set, replaced by Reset, while
 * TryCreatePartition returns false when it cannot make a partition.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IBufferPartitioner
{
    BufferPartitionInfo BackingPartition { get; protected set; }
    void Reset(BufferPartitionInfo info);
    bool TryCreatePartition(BufferPartitionInfo.CreateInfo createInfo, out BufferPartitionInfo partition);
}

/*
 * Extends buffer partitioning with FreePartition, so callers can hand created partitions back.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IRecycleBufferPartitioner : IBufferPartitioner
{
    void FreePartition(in BufferPartitionInfo inAllocation);
}

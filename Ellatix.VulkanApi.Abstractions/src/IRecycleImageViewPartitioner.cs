/*
 * Extends image-view partitioning with FreePartition, so callers can hand created partitions back.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IRecycleImageViewPartitioner : IImageViewPartitioner
{
    void FreePartition(in ImageViewPartitionInfo inAllocation);
}

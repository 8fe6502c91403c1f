/*
 * Image-view counterpart of IBufferPartitioner: Reset replaces the backing partition, and
 * TryCreatePartition takes its create info by reference and returns false on failure.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IImageViewPartitioner
{
    ImageViewPartitionInfo BackingPartition { get; protected set; }
    void Reset(ImageViewPartitionInfo info);
    bool TryCreatePartition(in ImageViewPartitionInfo.CreateInfo createInfo, out ImageViewPartitionInfo partition);
}

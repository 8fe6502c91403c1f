/*
 * Ties a buffer to its allocation, and for mapping exposes only the buffer's own range: BufferSize
 * bytes from BufferOffset.
 */
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public readonly record struct BufferAllocationInfo(
    VkBuffer VkBuffer,
    ByteSize BufferOffset,
    ByteSize BufferSize,
    VkBufferUsageFlags Usage,
    AllocationInfo AllocationInfo) : IMappable
{
    ByteSize IMappable.MapSize => BufferSize;
    ByteSize IMappable.MapOffset => BufferOffset;
}

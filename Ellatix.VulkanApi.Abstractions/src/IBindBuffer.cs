/*
 * Pairs a VkBuffer with a byte offset, so callers bind that buffer starting at the offset.
 */
using Ellatix.Memory;

namespace Ellatix.VulkanApi.Abstractions;

public interface IBindBuffer
{
    VkBuffer VkBuffer { get; }
    ByteSize BindOffset { get; }
}

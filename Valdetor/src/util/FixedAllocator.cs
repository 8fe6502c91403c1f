/*
 * Allocator contracts: Allocate returns a pointer and, through an out parameter, the block's
 * offset within a fixed total size; ITransientBuffer adds the backing VkBuffer.
 */
using Ellatix;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.util;

public interface IFixedAllocator
{
	ByteSize TotalSize { get; }
	ByteSize Alignment { get; }
	Ptr Allocate(ByteSize size, out ByteSize offset);
}

public interface ITransientBuffer : IFixedAllocator
{
	VkBuffer Buffer { get; }
}

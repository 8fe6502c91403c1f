/*
 * Describes one device memory allocation: its owning allocator, memory handle, size, offset,
 * memory type index and allocator handle, plus the request that produces it.
 */
using System;
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public readonly record struct AllocationInfo(
    IAllocator Allocator,
    VkDeviceMemory Memory,
    ByteSize AllocSize,
    ByteSize AllocOffset,
    int MemoryTypeIndex,
    IntPtr AllocHandle)
{
    public record struct CreateInfo(
        MemoryPreference Preference,
        VkMemoryPropertyFlags RequiredProperties,
        VkMemoryPropertyFlags PreferredProperties,
        float Priority,
        Ptr Next)
    {
        /// <summary>
        /// Not a positional parameter, so it defaults to no flags unless an object initializer sets
        /// it.
        /// </summary>
        public VkMemoryAllocateFlags AllocateFlags = 0;
    }
}

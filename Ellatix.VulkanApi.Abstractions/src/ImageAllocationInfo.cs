/*
 * Records an allocated image's shape and format with the memory allocation backing it.
 */
using System;

namespace Ellatix.VulkanApi.Abstractions;

public struct ImageAllocationInfo
{
    public VkImage Image;
    public VkExtent3D Extent;
    public VkFormat Format;
    public int MipLevels;
    public int ArrayLayers;

    public AllocationInfo MemAllocationInfo;
    public IntPtr AllocHandle => MemAllocationInfo.AllocHandle;
    /// <summary>
    /// The cast throws if the allocation's allocator is not an IImageAllocator.
    /// </summary>
    public IImageAllocator Allocator => (IImageAllocator)MemAllocationInfo.Allocator;
}

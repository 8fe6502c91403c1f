// ReSharper disable once CheckNamespace
namespace Ellatix.VulkanApi.Abstractions;

public static class StagingPoolExtensions
{
    /// <summary>
    /// Builds a staging pool from an allocator and a queue, passing the initial command buffer
    /// count and level through; the level defaults to primary.
    /// </summary>
    public static StagingPool CreateStagingPool(this IBufferAllocator inAllocator, Queue inQueue, int inInitialCommandBufferCount, VkCommandBufferLevel inLevel = VkCommandBufferLevel.Primary)
    {
        return new StagingPool(inAllocator, inQueue, inInitialCommandBufferCount, inLevel);
    }
}

// ReSharper disable once CheckNamespace
namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Groups two semaphores, a fence and a command buffer so they can be released together through the
/// device captured by the primary constructor.
/// </summary>
public class SyncObjects(Device inDevice) : IDisposable
{
    #region Fields

    private readonly Device _logicalDevice = inDevice;

    public required VkSemaphore ImageReadySemaphore;
    public required VkSemaphore RenderingFinishedSemaphore;
    public required VkFence Fence;
    public required CommandBuffer CommandBuffer;
    public VkCommandPool CommandPool;
    public required VkAllocator Allocator;

    #endregion

    public void Dispose()
    {
        // CommandPool is not required, so the command buffer is freed only when a pool was set;
        // the fence and both semaphores are always destroyed with Allocator.
        if (!CommandPool.IsNull())
        {
            _logicalDevice.FreeCommandBuffers(CommandPool, CommandBuffer);
        }

        _logicalDevice.DestroyFence(Fence, Allocator);
        _logicalDevice.DestroySemaphore(ImageReadySemaphore, Allocator);
        _logicalDevice.DestroySemaphore(RenderingFinishedSemaphore, Allocator);
    }
}

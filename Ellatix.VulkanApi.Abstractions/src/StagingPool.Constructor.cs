namespace Ellatix.VulkanApi.Abstractions;

public partial class StagingPool
{
    /// <summary>
    /// Creates the command pool on the queue's family; command buffers are allocated on first use,
    /// room is kept for initialCommandBufferCount of them.
    /// </summary>
    public StagingPool(IBufferAllocator allocator, Queue queue, int initialCommandBufferCount, VkCommandBufferLevel level)
    {
        _device = queue.Device;
        _allocator = allocator;
        _queue = queue;
        _level = level;

        _commandPool = _device.CreateCommandPool(new VkCommandPoolCreateInfo
        {
            QueueFamilyIndex = queue.Family,
        });

        _fences = [];
        _freeFences = new Stack<VkFence>();
        _commandBuffers = new List<CommandBuffer>(initialCommandBufferCount);
        _stagingBuffers = [];
        _freeStagingBuffers = [];
    }
}

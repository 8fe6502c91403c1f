/*
 * Holds allocation callbacks through a PtrOwner and converts to the pointer form that Vulkan calls
 * take. It also accepts a null allocator such as Null; Dispose releases the owned callbacks.
 */
using Ellatix.Memory;

namespace Ellatix.VulkanApi;

public class VkAllocator : IDisposable
{
    private PtrOwner<VkAllocationCallbacks> ptr;

    /// <summary>
    /// No allocator: Vulkan uses its own allocation callbacks.
    /// </summary>
    public static readonly VkAllocator? Null = null;

    public VkAllocator(VkAllocationCallbacks callbacks)
    {
        ptr = new(callbacks);
    }
    
    public static unsafe implicit operator VkAllocationCallbacks*(VkAllocator? allocator)
        => (VkAllocationCallbacks*)allocator?.ptr;

    public void Dispose()
        => ptr.Dispose();
}

/*
 * Wraps one Vulkan queue of a Device, identified by family and index, and routes each queue
 * operation through a lock held by this object. Each public method enters the lock, forwards to
 * the matching internal call, and leaves the lock when it returns or throws.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

public class Queue : VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable>
{
    /// <summary>
    /// family of this queue
    /// </summary>
    public int Family { get; }
    
    /// <summary>
    /// index within this family of this queue
    /// </summary>
    public int Index { get; }
    
    /// <summary>
    /// Device this instance belongs to.
    /// </summary>
    public Device Device { get; init; }

    /// <summary>
    /// The lock belongs to this Queue object, so it only orders calls made through this instance.
    /// </summary>
    internal readonly Lock _lock = new();
    
    internal Queue(Device device, int family, int index)
    {
        // Fetches the handle from the device at construction. Family and Index record which queue
        // it is.
        Handle = device.GetQueueInternal(family, index);
        Family = family;
        Index  = index;
        Device = device;
    }
    
    /// <inheritdoc />
    public VkQueue Handle { get; init; }
    public ref VkDevice.FunctionTable PInvoke 
        => ref Device.PInvoke;

    /// <summary>
    /// Upcasts so the internal calls bind to members declared for the wrapper base type.
    /// </summary>
    private VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> AsWrapper() => this;

    public void WaitIdle()
    {
        using var _ = _lock.EnterScope();
        AsWrapper().WaitIdleInternal();
    }
    
    public void BindSparse(ReadOnlySpan<VkBindSparseInfo> inBindInfo, VkFence inFence)
    {
        using var _ = _lock.EnterScope();
        this.BindSparseInternal(inBindInfo, inFence);
    }

    public void BeginDebugUtilsLabelEXT(VkDebugUtilsLabelEXT inLabelInfo)
    {
        using var _ = _lock.EnterScope();
        this.BeginDebugUtilsLabelEXTInternal(in inLabelInfo);
    }
    
    public void EndDebugUtilsLabelEXT()
    {
        using var _ = _lock.EnterScope();
        this.EndDebugUtilsLabelEXTInternal();
    }
    
    public void InsertDebugUtilsLabelEXT(VkDebugUtilsLabelEXT inLabelInfo)
    {
        using var _ = _lock.EnterScope();
        this.InsertDebugUtilsLabelEXTInternal(in inLabelInfo);
    }

    /// <summary>
    /// Submission shares the lock with WaitIdle and presentation, so none of them overlap on this
    /// object.
    /// </summary>
    public void Submit(Span<VkSubmitInfo> inSubmits, VkFence inFence)
    {
        using var _ = _lock.EnterScope();
        AsWrapper().SubmitInternal(inSubmits, inFence);
    }
    
    public void Submit2(Span<VkSubmitInfo2> inSubmits, VkFence inFence)
    {
        using var _ = _lock.EnterScope();
        AsWrapper().Submit2Internal(inSubmits, inFence);
    }

    /// <summary>
    /// Returns the VkResult of presenting to the caller instead of discarding it.
    /// </summary>
    public VkResult PresentKHR(VkPresentInfoKHR inPresentInfo)
    {
        using var _ = _lock.EnterScope();
        return AsWrapper().PresentKHRInternal(in inPresentInfo);
    }

    public bool IsNull()
        => Handle.IsNull();

    // IVulkanHandle implementation
    public VkObjectType VkObjectType => Handle.VkObjectType;
    public nint VkHandle => Handle.VkHandle;

    public static implicit operator VkQueue(Queue queue)
        => queue.Handle;
}

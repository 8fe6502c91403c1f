using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps event destruction. The allocation callbacks should match the ones used when the event was
/// created.
/// </summary>
public readonly struct VkDestroyEvent
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyEvent(delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyEvent(PfnVkVoidFunction func)
    {
        // The address is used as is, so the delegate signature must match the native function.
        return new VkDestroyEvent((delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

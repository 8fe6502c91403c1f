/*
 * Stores an unmanaged Cdecl function pointer that takes a VkDevice, a VkEventCreateInfo pointer, a
 * VkAllocationCallbacks pointer and a VkEvent output pointer, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateEvent
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkEventCreateInfo*, VkAllocationCallbacks*, VkEvent*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreateEvent(delegate* unmanaged[Cdecl]<VkDevice, VkEventCreateInfo*, VkAllocationCallbacks*, VkEvent*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreateEvent(PfnVkVoidFunction func)
    {
        // The cast reuses func.Invoke unchanged; a wrong source pointer is only noticed when
        // Invoke runs.
        return new VkCreateEvent((delegate* unmanaged[Cdecl]<VkDevice, VkEventCreateInfo*, VkAllocationCallbacks*, VkEvent*, VkResult>)func.Invoke);
    }
}

/*
 * Stores an unmanaged Cdecl function pointer that takes a VkDevice, a VkBufferView and a
 * VkAllocationCallbacks pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkDestroyBufferView
{
    /// <summary>
    /// The allocation callbacks passed here must be compatible with those used when the view was
    /// created.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkBufferView, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyBufferView(delegate* unmanaged[Cdecl]<VkDevice, VkBufferView, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyBufferView(PfnVkVoidFunction func)
    {
        return new VkDestroyBufferView((delegate* unmanaged[Cdecl]<VkDevice, VkBufferView, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

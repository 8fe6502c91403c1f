/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkCommandPool and a
 * VkAllocationCallbacks pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkDestroyCommandPool
{
    /// <summary>
    /// Destroying the pool also frees the command buffers allocated from it, so those handles must
    /// not be used afterwards.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyCommandPool(delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyCommandPool(PfnVkVoidFunction func)
    {
        return new VkDestroyCommandPool((delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

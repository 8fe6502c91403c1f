/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkCommandPool, an int count
 * and a VkCommandBuffer array pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkFreeCommandBuffers
{
    /// <summary>
    /// The array must hold at least as many handles as the int gives, all taken from the given
    /// pool.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, int, VkCommandBuffer*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkFreeCommandBuffers(delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, int, VkCommandBuffer*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkFreeCommandBuffers(PfnVkVoidFunction func)
    {
        return new VkFreeCommandBuffers((delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, int, VkCommandBuffer*, void>)func.Invoke);
    }
}

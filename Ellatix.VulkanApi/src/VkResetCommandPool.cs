/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkCommandPool and
 * VkCommandPoolResetFlags, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkResetCommandPool
{
    /// <summary>
    /// Resetting the pool affects every command buffer allocated from it at once, rather than one
    /// buffer at a time.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkCommandPoolResetFlags, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkResetCommandPool(delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkCommandPoolResetFlags, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkResetCommandPool(PfnVkVoidFunction func)
    {
        return new VkResetCommandPool((delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkCommandPoolResetFlags, VkResult>)func.Invoke);
    }
}

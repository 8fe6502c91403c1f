/*
 * Stores an unmanaged Cdecl function pointer that takes a VkCommandBuffer and
 * VkCommandBufferResetFlags, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkResetCommandBuffer
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCommandBufferResetFlags, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkResetCommandBuffer(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCommandBufferResetFlags, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkResetCommandBuffer(PfnVkVoidFunction func)
    {
        // The cast reinterprets func.Invoke unchecked; a pointer of another signature gives
        // undefined behaviour when Invoke runs.
        return new VkResetCommandBuffer((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCommandBufferResetFlags, VkResult>)func.Invoke);
    }
}

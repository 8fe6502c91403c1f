/*
 * Stores an unmanaged Cdecl function pointer that takes a VkCommandBuffer and a
 * VkCommandBufferBeginInfo pointer and returns VkResult. It is built either from a typed pointer
 * or by casting a PfnVkVoidFunction.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkBeginCommandBuffer
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCommandBufferBeginInfo*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkBeginCommandBuffer(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCommandBufferBeginInfo*, VkResult> handle)
    {
        // Invoke is readonly, so the pointer cannot change once set. A default instance holds null
        // and must be assigned before it is called.
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkBeginCommandBuffer(PfnVkVoidFunction func)
    {
        return new VkBeginCommandBuffer((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCommandBufferBeginInfo*, VkResult>)func.Invoke);
    }
}

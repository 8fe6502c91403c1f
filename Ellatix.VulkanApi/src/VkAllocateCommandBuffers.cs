/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkCommandBufferAllocateInfo
 * pointer and a VkCommandBuffer output pointer and returns VkResult. Callers invoke it through
 * Invoke, after building it directly or by casting a PfnVkVoidFunction.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkAllocateCommandBuffers
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCommandBufferAllocateInfo*, VkCommandBuffer*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkAllocateCommandBuffers(delegate* unmanaged[Cdecl]<VkDevice, VkCommandBufferAllocateInfo*, VkCommandBuffer*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkAllocateCommandBuffers(PfnVkVoidFunction func)
    {
        // The cast reinterprets the untyped pointer without any check, so func must point to a
        // function with exactly this signature.
        return new VkAllocateCommandBuffers((delegate* unmanaged[Cdecl]<VkDevice, VkCommandBufferAllocateInfo*, VkCommandBuffer*, VkResult>)func.Invoke);
    }
}

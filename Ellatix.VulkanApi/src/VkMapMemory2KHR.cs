/*
 * Wraps a Cdecl pointer taking a device, a VkMemoryMapInfo pointer and a void** that receives the
 * mapped address, and returning VkResult. The unmap wrapper is its counterpart.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkMapMemory2KHR
{
    /// <summary>
    /// Map a memory object into application address space
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkMemoryMapInfo*, void**, VkResult> Invoke;

    public unsafe VkMapMemory2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkMemoryMapInfo*, void**, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast reinterprets func without checking.
    /// </summary>
    public static unsafe explicit operator VkMapMemory2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkMemoryMapInfo*, void**, VkResult>)func.Invoke);
}

/*
 * Wraps a Cdecl pointer taking a device and a VkMemoryUnmapInfo pointer and returning VkResult. It
 * is the counterpart of the map wrapper.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkUnmapMemory2KHR
{
    /// <summary>
    /// Unmap a previously mapped memory object
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkMemoryUnmapInfo*, VkResult> Invoke;

    public unsafe VkUnmapMemory2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkMemoryUnmapInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// No check ties func to this command.
    /// </summary>
    public static unsafe explicit operator VkUnmapMemory2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkMemoryUnmapInfo*, VkResult>)func.Invoke);
}

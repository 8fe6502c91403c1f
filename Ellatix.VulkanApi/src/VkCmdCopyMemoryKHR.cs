/*
 * Holds the native Cdecl entry point taking a command buffer and a VkCopyDeviceMemoryInfoKHR
 * pointer, built from a loaded PfnVkVoidFunction by the explicit cast.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyMemoryKHR
{
    /// <summary>
    /// Copy data between device memory regions
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryInfoKHR*, void> Invoke;

    public unsafe VkCmdCopyMemoryKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryInfoKHR*, void> handle)
    {
        // A null handle is accepted here, but calling Invoke on it is invalid.
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdCopyMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryInfoKHR*, void>)func.Invoke);
}

/*
 * Wraps a Cdecl pointer to a command taking a command buffer and a VkCopyDeviceMemoryImageInfoKHR
 * pointer. The memory-to-image copy wrapper uses the same info type.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyImageToMemoryKHR
{
    /// <summary>
    /// Copy data from an image to device memory
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryImageInfoKHR*, void> Invoke;

    public unsafe VkCmdCopyImageToMemoryKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryImageInfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The address in func is reinterpreted without checks.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyImageToMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryImageInfoKHR*, void>)func.Invoke);
}

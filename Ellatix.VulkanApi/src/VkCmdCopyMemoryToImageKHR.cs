/*
 * Mirrors the image-to-memory copy wrapper with the same VkCopyDeviceMemoryImageInfoKHR pointer
 * argument, and only the native target differs. It comes from casting a loaded PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyMemoryToImageKHR
{
    /// <summary>
    /// Copy data from device memory to an image
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryImageInfoKHR*, void> Invoke;

    public unsafe VkCmdCopyMemoryToImageKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryImageInfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Both wrappers share a signature, so only the loaded address tells them apart, and the right
    /// one must be cast.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyMemoryToImageKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyDeviceMemoryImageInfoKHR*, void>)func.Invoke);
}

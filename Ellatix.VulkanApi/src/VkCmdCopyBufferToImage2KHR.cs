/*
 * Holds a Cdecl pointer to a command taking a command buffer and a VkCopyBufferToImageInfo2
 * pointer. The explicit operator turns a loaded PfnVkVoidFunction into this typed form.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyBufferToImage2KHR
{
    /// <summary>
    /// Copy data from a buffer into an image
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferToImageInfo2*, void> Invoke;

    public unsafe VkCmdCopyBufferToImage2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferToImageInfo2*, void> handle)
    {
        // Invoke is readonly, so this assignment fixes the target for the struct's lifetime.
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdCopyBufferToImage2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferToImageInfo2*, void>)func.Invoke);
}

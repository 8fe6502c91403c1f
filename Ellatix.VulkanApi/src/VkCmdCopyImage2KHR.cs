/*
 * Typed wrapper over a Cdecl function pointer taking a command buffer and a VkCopyImageInfo2
 * pointer, created from a PfnVkVoidFunction through the explicit cast below.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyImage2KHR
{
    /// <summary>
    /// Copy data between images
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageInfo2*, void> Invoke;

    public unsafe VkCmdCopyImage2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageInfo2*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast does not verify that func points to this command.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyImage2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageInfo2*, void>)func.Invoke);
}

/*
 * Keeps a Cdecl function pointer taking a command buffer and a VkCopyImageToBufferInfo2 pointer.
 * Invoke is called directly from managed code with the Cdecl convention.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyImageToBuffer2KHR
{
    /// <summary>
    /// Copy data from an image to a buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageToBufferInfo2*, void> Invoke;

    public unsafe VkCmdCopyImageToBuffer2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageToBufferInfo2*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Being explicit, each conversion from an untyped PfnVkVoidFunction stays visible at the call
    /// site.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyImageToBuffer2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageToBufferInfo2*, void>)func.Invoke);
}

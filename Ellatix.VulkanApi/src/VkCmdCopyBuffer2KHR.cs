/*
 * Wraps the native entry point that takes a command buffer and a VkCopyBufferInfo2 pointer. It is
 * obtained by casting a loaded PfnVkVoidFunction, and Invoke calls it directly.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyBuffer2KHR
{
    /// <summary>
    /// Copy data between buffer regions
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferInfo2*, void> Invoke;

    public unsafe VkCmdCopyBuffer2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferInfo2*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The address is reinterpreted as this signature without any check.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyBuffer2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferInfo2*, void>)func.Invoke);
}

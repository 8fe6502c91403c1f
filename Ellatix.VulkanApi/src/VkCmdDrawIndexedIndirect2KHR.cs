/*
 * Wraps a Cdecl pointer taking a command buffer and a VkDrawIndirect2InfoKHR pointer. The
 * non-indexed and mesh-task indirect draw wrappers share this info type.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDrawIndexedIndirect2KHR
{
    /// <summary>
    /// Issue an indexed indirect draw into a command buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void> Invoke;

    public unsafe VkCmdDrawIndexedIndirect2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The pointer types are identical to those wrappers, so only the loaded address separates
    /// them.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawIndexedIndirect2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void>)func.Invoke);
}

/*
 * Holds a Cdecl function pointer taking a command buffer and a VkDispatchIndirect2InfoKHR pointer.
 * Invoke returns void, so there is no result to check.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDispatchIndirect2KHR
{
    /// <summary>
    /// Issue an indirect dispatch into a command buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchIndirect2InfoKHR*, void> Invoke;

    public unsafe VkCmdDispatchIndirect2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchIndirect2InfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast does no signature check on func.
    /// </summary>
    public static unsafe explicit operator VkCmdDispatchIndirect2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchIndirect2InfoKHR*, void>)func.Invoke);
}

/*
 * Holds a Cdecl function pointer taking a command buffer and a VkDrawIndirect2InfoKHR pointer,
 * created from a PfnVkVoidFunction by the explicit cast.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDrawIndirect2KHR
{
    /// <summary>
    /// Draw primitives
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void> Invoke;

    public unsafe VkCmdDrawIndirect2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void> handle)
    {
        // The handle is stored unchanged, so a default or null-built instance must not be invoked.
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdDrawIndirect2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void>)func.Invoke);
}

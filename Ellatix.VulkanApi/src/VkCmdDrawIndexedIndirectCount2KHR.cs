/*
 * Carries a Cdecl pointer taking a command buffer and a VkDrawIndirectCount2InfoKHR pointer, the
 * same argument shape as the other count-based indirect draw wrappers. It is created by casting a
 * loaded PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDrawIndexedIndirectCount2KHR
{
    /// <summary>
    /// Perform an indexed indirect draw with count parameters
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void> Invoke;

    public unsafe VkCmdDrawIndexedIndirectCount2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// No check ties func to this command.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawIndexedIndirectCount2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void>)func.Invoke);
}

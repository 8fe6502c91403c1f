/*
 * Wraps a Cdecl pointer taking a command buffer, a VkEvent and a VkPipelineStageFlags2, all by
 * value with no pointer arguments. It is built by casting a loaded PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdResetEvent2KHR
{
    /// <summary>
    /// Reset an event object to non-signaled state
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags2, void> Invoke;

    public unsafe VkCmdResetEvent2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags2, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// func must hold this command's address, and the cast cannot tell whether it does.
    /// </summary>
    public static unsafe explicit operator VkCmdResetEvent2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags2, void>)func.Invoke);
}

/*
 * Holds a Cdecl function pointer taking a command buffer and a VkDependencyInfo pointer, the same
 * info type the set-event wrapper uses. It comes from casting a PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdPipelineBarrier2KHR
{
    /// <summary>
    /// Insert a memory dependency
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDependencyInfo*, void> Invoke;

    public unsafe VkCmdPipelineBarrier2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDependencyInfo*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The address is reinterpreted without checks.
    /// </summary>
    public static unsafe explicit operator VkCmdPipelineBarrier2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDependencyInfo*, void>)func.Invoke);
}

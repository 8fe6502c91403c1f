/*
 * Holds a Cdecl function pointer taking a command buffer and a VkDrawIndirect2InfoKHR pointer, the
 * same shape as the indirect draw wrappers. It is built from a loaded PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDrawMeshTasksIndirect2EXT
{
    /// <summary>
    /// Perform an indirect mesh tasks dispatch
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void> Invoke;

    public unsafe VkCmdDrawMeshTasksIndirect2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Nothing in the cast distinguishes this target from other wrappers of the same shape.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawMeshTasksIndirect2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirect2InfoKHR*, void>)func.Invoke);
}

/*
 * Wraps a Cdecl pointer taking a command buffer and a VkDrawIndirectCount2InfoKHR pointer. The
 * explicit operator converts a loaded PfnVkVoidFunction, and Invoke then calls native code
 * directly.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDrawMeshTasksIndirectCount2EXT
{
    /// <summary>
    /// Perform an indirect mesh tasks dispatch with a shader-defined count
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void> Invoke;

    public unsafe VkCmdDrawMeshTasksIndirectCount2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void> handle)
    {
        // As a readonly field, Invoke cannot change after this constructor runs.
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdDrawMeshTasksIndirectCount2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void>)func.Invoke);
}

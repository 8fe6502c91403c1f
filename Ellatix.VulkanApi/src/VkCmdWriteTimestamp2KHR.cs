/*
 * Wraps a Cdecl pointer taking a command buffer, a VkPipelineStageFlags2, a VkQueryPool and an
 * int, all by value. It is created by casting a loaded PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdWriteTimestamp2KHR
{
    /// <summary>
    /// Write a device timestamp into a query object
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkQueryPool, int, void> Invoke;

    public unsafe VkCmdWriteTimestamp2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkQueryPool, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast reinterprets func unchecked.
    /// </summary>
    public static unsafe explicit operator VkCmdWriteTimestamp2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkQueryPool, int, void>)func.Invoke);
}

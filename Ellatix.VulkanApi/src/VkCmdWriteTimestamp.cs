/*
 * Wraps an unmanaged Cdecl function pointer that takes a command buffer, a VkPipelineStageFlags
 * value, a VkQueryPool and an int query index.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdWriteTimestamp
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags, VkQueryPool, int, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdWriteTimestamp(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags, VkQueryPool, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdWriteTimestamp(PfnVkVoidFunction func)
    {
        // There is no check that func.Invoke has this signature, so the caller must supply a
        // pointer to a matching function.
        return new VkCmdWriteTimestamp((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags, VkQueryPool, int, void>)func.Invoke);
    }
}

/*
 * Wraps a Cdecl pointer whose native function takes a command buffer, two ints, a
 * VkBindTransformFeedbackBuffer2InfoEXT pointer and two more ints, and returns nothing. It reuses
 * the info type of the transform feedback wrappers.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDrawIndirectByteCount2EXT
{
    /// <summary>
    /// Draw primitives with indirect byte count
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, int, int, void> Invoke;

    public unsafe VkCmdDrawIndirectByteCount2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, int, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast reinterprets func without verifying the argument list.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawIndirectByteCount2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, int, int, void>)func.Invoke);
}

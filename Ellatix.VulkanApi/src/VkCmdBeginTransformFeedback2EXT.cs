/*
 * Wraps a Cdecl pointer whose native function takes a command buffer, two ints and a
 * VkBindTransformFeedbackBuffer2InfoEXT pointer. Callers cast a loaded PfnVkVoidFunction to get
 * it, then call Invoke.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdBeginTransformFeedback2EXT
{
    /// <summary>
    /// Make transform feedback active within a command buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void> Invoke;

    public unsafe VkCmdBeginTransformFeedback2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void> handle)
    {
        // The handle is stored unchanged, so a null address yields an instance that must not be
        // invoked.
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdBeginTransformFeedback2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void>)func.Invoke);
}

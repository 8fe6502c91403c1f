/*
 * Counterpart of the begin transform feedback wrapper, with an identical signature: a command
 * buffer, two ints and a VkBindTransformFeedbackBuffer2InfoEXT pointer. The explicit cast from
 * PfnVkVoidFunction builds it.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdEndTransformFeedback2EXT
{
    /// <summary>
    /// Make transform feedback inactive within a command buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void> Invoke;

    public unsafe VkCmdEndTransformFeedback2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Begin and end share a pointer type, so casting the wrong loaded address would still compile.
    /// </summary>
    public static unsafe explicit operator VkCmdEndTransformFeedback2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void>)func.Invoke);
}

/*
 * Has the same shape as the begin and end transform feedback wrappers: a Cdecl pointer taking a
 * command buffer, two ints and a VkBindTransformFeedbackBuffer2InfoEXT pointer. It is produced
 * from a loaded PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdBindTransformFeedbackBuffers2EXT
{
    /// <summary>
    /// Bind transform feedback buffers to a command buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void> Invoke;

    public unsafe VkCmdBindTransformFeedbackBuffers2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void> handle)
    {
        // This constructor is the only place Invoke is set, so a default instance leaves it null.
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdBindTransformFeedbackBuffers2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindTransformFeedbackBuffer2InfoEXT*, void>)func.Invoke);
}

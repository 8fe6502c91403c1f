/*
 * Holds a Cdecl function pointer taking a command buffer and a VkVideoEncodeInfoKHR pointer,
 * produced from a loaded PfnVkVoidFunction by the explicit cast.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdEncodeVideoKHR
{
    /// <summary>
    /// Encode a video bitstream
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoEncodeInfoKHR*, void> Invoke;

    public unsafe VkCmdEncodeVideoKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoEncodeInfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The address is reinterpreted as this signature without checking.
    /// </summary>
    public static unsafe explicit operator VkCmdEncodeVideoKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoEncodeInfoKHR*, void>)func.Invoke);
}

/*
 * Holds a Cdecl function pointer taking a queue, an int count, a VkSubmitInfo2 array pointer and a
 * VkFence, and returning a VkResult that reports the submission outcome.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkQueueSubmit2KHR
{
    /// <summary>
    /// Submits command buffers to a queue
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo2*, VkFence, VkResult> Invoke;

    public unsafe VkQueueSubmit2KHR(delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo2*, VkFence, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The address is reinterpreted without verifying the four-parameter signature.
    /// </summary>
    public static unsafe explicit operator VkQueueSubmit2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo2*, VkFence, VkResult>)func.Invoke);
}

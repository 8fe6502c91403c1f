/*
 * Wraps a Cdecl pointer taking a device, a get-info and a feedback-info pointer, a nuint size
 * pointer and an untyped data pointer, and returning VkResult. The size and data pair follows the
 * usual Vulkan pattern of querying the size first, then filling the buffer.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkGetEncodedVideoSessionParametersKHR
{
    /// <summary>
    /// Retrieve encoded video session parameters
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkVideoEncodeSessionParametersGetInfoKHR*, VkVideoEncodeSessionParametersFeedbackInfoKHR*, nuint*, void*, VkResult> Invoke;

    public unsafe VkGetEncodedVideoSessionParametersKHR(delegate* unmanaged[Cdecl]<VkDevice, VkVideoEncodeSessionParametersGetInfoKHR*, VkVideoEncodeSessionParametersFeedbackInfoKHR*, nuint*, void*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// func is reinterpreted as this signature without any check.
    /// </summary>
    public static unsafe explicit operator VkGetEncodedVideoSessionParametersKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkVideoEncodeSessionParametersGetInfoKHR*, VkVideoEncodeSessionParametersFeedbackInfoKHR*, nuint*, void*, VkResult>)func.Invoke);
}

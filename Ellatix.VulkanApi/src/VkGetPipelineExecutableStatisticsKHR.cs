/*
 * Holds a Cdecl function pointer taking a device, a VkPipelineExecutableInfoKHR pointer, an int
 * count pointer and a VkPipelineExecutableStatisticKHR array pointer, and returning a VkResult. It
 * uses the same count-then-fill shape as the internal representations wrapper.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkGetPipelineExecutableStatisticsKHR
{
    /// <summary>
    /// Query statistics of a pipeline executable
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineExecutableInfoKHR*, int*, VkPipelineExecutableStatisticKHR*, VkResult> Invoke;

    public unsafe VkGetPipelineExecutableStatisticsKHR(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineExecutableInfoKHR*, int*, VkPipelineExecutableStatisticKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// No check is made on func.
    /// </summary>
    public static unsafe explicit operator VkGetPipelineExecutableStatisticsKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineExecutableInfoKHR*, int*, VkPipelineExecutableStatisticKHR*, VkResult>)func.Invoke);
}

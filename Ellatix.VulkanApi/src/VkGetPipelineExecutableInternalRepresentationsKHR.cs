/*
 * Wraps a Cdecl pointer taking a device, a VkPipelineExecutableInfoKHR pointer, an int count
 * pointer and a VkPipelineExecutableInternalRepresentationKHR array pointer, and returning
 * VkResult. Callers usually pass a null array first to read the count, then call again.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkGetPipelineExecutableInternalRepresentationsKHR
{
    /// <summary>
    /// Query the internal representations of a pipeline executable
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineExecutableInfoKHR*, int*, VkPipelineExecutableInternalRepresentationKHR*, VkResult> Invoke;

    public unsafe VkGetPipelineExecutableInternalRepresentationsKHR(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineExecutableInfoKHR*, int*, VkPipelineExecutableInternalRepresentationKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast does not check func's signature.
    /// </summary>
    public static unsafe explicit operator VkGetPipelineExecutableInternalRepresentationsKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineExecutableInfoKHR*, int*, VkPipelineExecutableInternalRepresentationKHR*, VkResult>)func.Invoke);
}

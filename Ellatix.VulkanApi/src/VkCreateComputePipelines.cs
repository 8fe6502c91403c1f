/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkPipelineCache, an int
 * count, a VkComputePipelineCreateInfo array pointer, a VkAllocationCallbacks pointer and a
 * VkPipeline output array, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateComputePipelines
{
    /// <summary>
    /// The int sets both how many create infos are read and how many VkPipeline handles are
    /// written, so both arrays need that many elements.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkComputePipelineCreateInfo*, VkAllocationCallbacks*, VkPipeline*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreateComputePipelines(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkComputePipelineCreateInfo*, VkAllocationCallbacks*, VkPipeline*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreateComputePipelines(PfnVkVoidFunction func)
    {
        return new VkCreateComputePipelines((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkComputePipelineCreateInfo*, VkAllocationCallbacks*, VkPipeline*, VkResult>)func.Invoke);
    }
}

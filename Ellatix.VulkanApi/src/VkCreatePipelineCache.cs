/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkPipelineCacheCreateInfo
 * pointer, a VkAllocationCallbacks pointer and a VkPipelineCache output pointer, and returns
 * VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreatePipelineCache
{
    /// <summary>
    /// The resulting cache handle is also the input that the cache data, merge and destroy wrappers
    /// take.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCacheCreateInfo*, VkAllocationCallbacks*, VkPipelineCache*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreatePipelineCache(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCacheCreateInfo*, VkAllocationCallbacks*, VkPipelineCache*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreatePipelineCache(PfnVkVoidFunction func)
    {
        return new VkCreatePipelineCache((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCacheCreateInfo*, VkAllocationCallbacks*, VkPipelineCache*, VkResult>)func.Invoke);
    }
}

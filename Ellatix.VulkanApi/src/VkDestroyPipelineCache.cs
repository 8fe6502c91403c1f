/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkPipelineCache and a
 * VkAllocationCallbacks pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkDestroyPipelineCache
{
    /// <summary>
    /// The allocation callbacks must be compatible with those given when the cache was created.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyPipelineCache(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyPipelineCache(PfnVkVoidFunction func)
    {
        return new VkDestroyPipelineCache((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a destination VkPipelineCache,
 * an int count and a source VkPipelineCache array pointer, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkMergePipelineCaches
{
    /// <summary>
    /// The int gives how many source caches the pointer addresses; the destination cache should not
    /// appear among them.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkPipelineCache*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkMergePipelineCaches(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkPipelineCache*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkMergePipelineCaches(PfnVkVoidFunction func)
    {
        return new VkMergePipelineCaches((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkPipelineCache*, VkResult>)func.Invoke);
    }
}

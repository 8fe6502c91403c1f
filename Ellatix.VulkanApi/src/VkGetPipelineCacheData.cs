/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkPipelineCache, a nuint size
 * pointer and an untyped data pointer, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkGetPipelineCacheData
{
    /// <summary>
    /// The nuint* is read and written: with a null data pointer it receives the needed size,
    /// otherwise it gives the buffer capacity.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, nuint*, void*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkGetPipelineCacheData(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, nuint*, void*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkGetPipelineCacheData(PfnVkVoidFunction func)
    {
        return new VkGetPipelineCacheData((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, nuint*, void*, VkResult>)func.Invoke);
    }
}

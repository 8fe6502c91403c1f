/*
 * Stores an unmanaged Cdecl function pointer that takes a VkDevice, a VkPipelineLayoutCreateInfo
 * pointer, a VkAllocationCallbacks pointer and a VkPipelineLayout output pointer, and returns
 * VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreatePipelineLayout
{
    /// <summary>
    /// A layout created through this pointer is later released through the matching destroy
    /// wrapper, using the same VkDevice.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineLayoutCreateInfo*, VkAllocationCallbacks*, VkPipelineLayout*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreatePipelineLayout(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineLayoutCreateInfo*, VkAllocationCallbacks*, VkPipelineLayout*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreatePipelineLayout(PfnVkVoidFunction func)
    {
        return new VkCreatePipelineLayout((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineLayoutCreateInfo*, VkAllocationCallbacks*, VkPipelineLayout*, VkResult>)func.Invoke);
    }
}

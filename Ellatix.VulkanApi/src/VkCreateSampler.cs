/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkSamplerCreateInfo pointer,
 * a VkAllocationCallbacks pointer and a VkSampler output pointer, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateSampler
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCreateInfo*, VkAllocationCallbacks*, VkSampler*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreateSampler(delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCreateInfo*, VkAllocationCallbacks*, VkSampler*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreateSampler(PfnVkVoidFunction func)
    {
        // The cast only reinterprets the pointer, so func must point to a function with this exact
        // signature.
        return new VkCreateSampler((delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCreateInfo*, VkAllocationCallbacks*, VkSampler*, VkResult>)func.Invoke);
    }
}

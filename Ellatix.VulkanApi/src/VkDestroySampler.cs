using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps sampler destruction. The allocation callbacks should match the ones used when the sampler
/// was created.
/// </summary>
public readonly struct VkDestroySampler
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSampler, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroySampler(delegate* unmanaged[Cdecl]<VkDevice, VkSampler, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroySampler(PfnVkVoidFunction func)
    {
        // No validation is made here, so a wrong or null address fails only when invoked.
        return new VkDestroySampler((delegate* unmanaged[Cdecl]<VkDevice, VkSampler, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

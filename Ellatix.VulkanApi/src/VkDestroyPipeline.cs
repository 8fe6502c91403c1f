using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps pipeline destruction. The allocation callbacks should match the ones used when the
/// pipeline was created.
/// </summary>
public readonly struct VkDestroyPipeline
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipeline, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyPipeline(delegate* unmanaged[Cdecl]<VkDevice, VkPipeline, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyPipeline(PfnVkVoidFunction func)
    {
        // No validation happens, so a null address fails only on invocation.
        return new VkDestroyPipeline((delegate* unmanaged[Cdecl]<VkDevice, VkPipeline, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

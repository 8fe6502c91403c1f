/*
 * Stores an unmanaged Cdecl function pointer that takes a VkDevice, a VkPipelineLayout and a
 * VkAllocationCallbacks pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkDestroyPipelineLayout
{
    /// <summary>
    /// Since nothing is returned, failures cannot be reported, and the layout handle must not be
    /// used after this call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineLayout, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyPipelineLayout(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineLayout, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyPipelineLayout(PfnVkVoidFunction func)
    {
        return new VkDestroyPipelineLayout((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineLayout, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkShaderModule and a
 * VkAllocationCallbacks pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkDestroyShaderModule
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkShaderModule, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyShaderModule(delegate* unmanaged[Cdecl]<VkDevice, VkShaderModule, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyShaderModule(PfnVkVoidFunction func)
    {
        // No check is made on func.Invoke, so the caller must supply a pointer to a function of
        // this signature.
        return new VkDestroyShaderModule((delegate* unmanaged[Cdecl]<VkDevice, VkShaderModule, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

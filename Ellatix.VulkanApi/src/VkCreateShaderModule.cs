/*
 * Wraps an unmanaged Cdecl function pointer that takes a VkDevice, a VkShaderModuleCreateInfo
 * pointer, a VkAllocationCallbacks pointer and a VkShaderModule output pointer, and returns
 * VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateShaderModule
{
    /// <summary>
    /// The create-info pointer and anything it references must stay valid for the whole native
    /// call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkShaderModuleCreateInfo*, VkAllocationCallbacks*, VkShaderModule*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreateShaderModule(delegate* unmanaged[Cdecl]<VkDevice, VkShaderModuleCreateInfo*, VkAllocationCallbacks*, VkShaderModule*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreateShaderModule(PfnVkVoidFunction func)
    {
        return new VkCreateShaderModule((delegate* unmanaged[Cdecl]<VkDevice, VkShaderModuleCreateInfo*, VkAllocationCallbacks*, VkShaderModule*, VkResult>)func.Invoke);
    }
}

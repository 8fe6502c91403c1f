/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkCommandPoolCreateInfo
 * pointer, a VkAllocationCallbacks pointer and a VkCommandPool output pointer, and returns
 * VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateCommandPool
{
    /// <summary>
    /// Read the VkCommandPool written through the output pointer only after checking the returned
    /// VkResult for success.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCommandPoolCreateInfo*, VkAllocationCallbacks*, VkCommandPool*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreateCommandPool(delegate* unmanaged[Cdecl]<VkDevice, VkCommandPoolCreateInfo*, VkAllocationCallbacks*, VkCommandPool*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreateCommandPool(PfnVkVoidFunction func)
    {
        return new VkCreateCommandPool((delegate* unmanaged[Cdecl]<VkDevice, VkCommandPoolCreateInfo*, VkAllocationCallbacks*, VkCommandPool*, VkResult>)func.Invoke);
    }
}

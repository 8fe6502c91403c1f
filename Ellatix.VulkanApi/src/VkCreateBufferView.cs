/*
 * Stores an unmanaged Cdecl function pointer that takes a VkDevice, a VkBufferViewCreateInfo
 * pointer, a VkAllocationCallbacks pointer and a VkBufferView output pointer, and returns
 * VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateBufferView
{
    /// <summary>
    /// The new handle is written through the last pointer, while the returned VkResult reports
    /// success or failure.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkBufferViewCreateInfo*, VkAllocationCallbacks*, VkBufferView*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreateBufferView(delegate* unmanaged[Cdecl]<VkDevice, VkBufferViewCreateInfo*, VkAllocationCallbacks*, VkBufferView*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreateBufferView(PfnVkVoidFunction func)
    {
        return new VkCreateBufferView((delegate* unmanaged[Cdecl]<VkDevice, VkBufferViewCreateInfo*, VkAllocationCallbacks*, VkBufferView*, VkResult>)func.Invoke);
    }
}

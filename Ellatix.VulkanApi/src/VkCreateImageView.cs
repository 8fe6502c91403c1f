/*
 * Holds an unmanaged Cdecl function pointer that takes a VkDevice, a VkImageViewCreateInfo
 * pointer, a VkAllocationCallbacks pointer and a VkImageView output pointer, and returns VkResult.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateImageView
{
    /// <summary>
    /// The created VkImageView comes back through the last pointer, which must point to writable
    /// storage.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImageViewCreateInfo*, VkAllocationCallbacks*, VkImageView*, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCreateImageView(delegate* unmanaged[Cdecl]<VkDevice, VkImageViewCreateInfo*, VkAllocationCallbacks*, VkImageView*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCreateImageView(PfnVkVoidFunction func)
    {
        return new VkCreateImageView((delegate* unmanaged[Cdecl]<VkDevice, VkImageViewCreateInfo*, VkAllocationCallbacks*, VkImageView*, VkResult>)func.Invoke);
    }
}

/*
 * Stores an unmanaged Cdecl function pointer that takes a VkDevice, a VkImage, an input
 * VkImageSubresource pointer and an output VkSubresourceLayout pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkGetImageSubresourceLayout
{
    /// <summary>
    /// The result is written into the VkSubresourceLayout pointed to by the last argument rather
    /// than returned.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource*, VkSubresourceLayout*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkGetImageSubresourceLayout(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource*, VkSubresourceLayout*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkGetImageSubresourceLayout(PfnVkVoidFunction func)
    {
        return new VkGetImageSubresourceLayout((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource*, VkSubresourceLayout*, void>)func.Invoke);
    }
}

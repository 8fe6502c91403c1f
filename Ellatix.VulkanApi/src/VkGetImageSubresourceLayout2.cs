/*
 * Wraps a Cdecl function pointer that takes a VkDevice, a VkImage value, a VkImageSubresource2
 * pointer and a VkSubresourceLayout2 pointer and returns nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetImageSubresourceLayout2(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void> handle)
{
    /// <summary>
    /// Unlike VkGetDeviceImageSubresourceLayout, this signature takes an existing VkImage by value
    /// rather than a device-level info pointer.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void> Invoke = handle;

    public static explicit operator VkGetImageSubresourceLayout2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void>)func.Invoke);
}

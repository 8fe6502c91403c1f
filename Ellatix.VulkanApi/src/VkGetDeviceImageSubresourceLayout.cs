/*
 * Stores a Cdecl function pointer over a VkDevice, a VkDeviceImageSubresourceInfo pointer and a
 * VkSubresourceLayout2 pointer, with no return value.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceImageSubresourceLayout(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageSubresourceInfo*, VkSubresourceLayout2*, void> handle)
{
    /// <summary>
    /// The layout is written through the last pointer, which therefore must not be null.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageSubresourceInfo*, VkSubresourceLayout2*, void> Invoke = handle;

    public static explicit operator VkGetDeviceImageSubresourceLayout(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageSubresourceInfo*, VkSubresourceLayout2*, void>)func.Invoke);
}

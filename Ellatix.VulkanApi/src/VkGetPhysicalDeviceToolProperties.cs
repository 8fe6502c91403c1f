/*
 * Holds a Cdecl function pointer that takes a VkPhysicalDevice, an int pointer and a
 * VkPhysicalDeviceToolProperties pointer and returns a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPhysicalDeviceToolProperties(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceToolProperties*, VkResult> handle)
{
    /// <summary>
    /// The int pointer carries the element count in and out, in the same count-then-fill pattern as
    /// the sparse requirements query.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceToolProperties*, VkResult> Invoke = handle;

    public static explicit operator VkGetPhysicalDeviceToolProperties(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkPhysicalDeviceToolProperties*, VkResult>)func.Invoke);
}

/*
 * Wraps a Cdecl function pointer that takes a VkDevice, an int and a
 * VkHostImageLayoutTransitionInfo pointer and returns a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkTransitionImageLayout(delegate* unmanaged[Cdecl]<VkDevice, int, VkHostImageLayoutTransitionInfo*, VkResult> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkHostImageLayoutTransitionInfo*, VkResult> Invoke = handle;

    /// <summary>
    /// The pointer must cover as many transition entries as the int argument gives.
    /// </summary>
    public static explicit operator VkTransitionImageLayout(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkHostImageLayoutTransitionInfo*, VkResult>)func.Invoke);
}

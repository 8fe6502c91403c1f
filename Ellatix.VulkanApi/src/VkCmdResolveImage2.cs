/*
 * Holds a Cdecl native function pointer that takes a VkCommandBuffer and a VkResolveImageInfo2
 * pointer and returns nothing, built from an untyped PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdResolveImage2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResolveImageInfo2*, void> handle)
{
    /// <summary>
    /// Calling through this field runs unmanaged code directly, with no marshalling of the info
    /// pointer.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResolveImageInfo2*, void> Invoke = handle;

    public static explicit operator VkCmdResolveImage2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResolveImageInfo2*, void>)func.Invoke);
}

/*
 * Typed wrapper over a Cdecl native entry point that takes a VkCommandBuffer and a
 * VkCopyImageInfo2 pointer and returns nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdCopyImage2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageInfo2*, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageInfo2*, void> Invoke = handle;

    /// <summary>
    /// The conversion is explicit because retyping an untyped function pointer is unchecked and
    /// must match the real signature.
    /// </summary>
    public static explicit operator VkCmdCopyImage2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageInfo2*, void>)func.Invoke);
}

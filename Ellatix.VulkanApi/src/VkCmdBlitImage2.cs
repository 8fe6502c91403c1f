/*
 * Typed handle for a native Cdecl function that takes a VkCommandBuffer and a VkBlitImageInfo2
 * pointer, returns nothing, and is converted from an untyped PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// A default instance leaves Invoke null, so build it through the constructor or the conversion
/// before calling it.
/// </summary>
public readonly unsafe struct VkCmdBlitImage2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBlitImageInfo2*, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBlitImageInfo2*, void> Invoke = handle;

    public static explicit operator VkCmdBlitImage2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBlitImageInfo2*, void>)func.Invoke);
}

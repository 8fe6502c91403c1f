/*
 * Wraps a native Cdecl function pointer that takes a VkCommandBuffer and a VkRenderingInfo pointer
 * and returns nothing, obtained by converting a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdBeginRendering(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInfo*, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInfo*, void> Invoke = handle;

    /// <summary>
    /// No signature check happens here, so the loaded pointer must match exactly this parameter
    /// list.
    /// </summary>
    public static explicit operator VkCmdBeginRendering(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInfo*, void>)func.Invoke);
}

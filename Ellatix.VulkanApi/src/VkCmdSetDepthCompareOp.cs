/*
 * Keeps a Cdecl function pointer that takes a VkCommandBuffer and a VkCompareOp value and returns
 * nothing, retyped from a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetDepthCompareOp(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCompareOp, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCompareOp, void> Invoke = handle;

    /// <summary>
    /// The conversion copies the address only, and no native call happens until Invoke is called.
    /// </summary>
    public static explicit operator VkCmdSetDepthCompareOp(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCompareOp, void>)func.Invoke);
}

/*
 * Wraps a Cdecl function pointer with six parameters and no return value. They are a
 * VkCommandBuffer, VkStencilFaceFlags, three VkStencilOp values and a VkCompareOp.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetStencilOp(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, VkStencilOp, VkStencilOp, VkStencilOp, VkCompareOp, void> handle)
{
    /// <summary>
    /// The three VkStencilOp arguments share a type, so swapping them still compiles. Their order
    /// must follow the native parameter list.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, VkStencilOp, VkStencilOp, VkStencilOp, VkCompareOp, void> Invoke = handle;

    public static explicit operator VkCmdSetStencilOp(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, VkStencilOp, VkStencilOp, VkStencilOp, VkCompareOp, void>)func.Invoke);
}

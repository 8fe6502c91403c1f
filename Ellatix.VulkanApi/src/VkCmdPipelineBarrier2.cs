/*
 * Typed Cdecl function pointer that accepts a VkCommandBuffer and a VkDependencyInfo pointer and
 * returns nothing, made by explicit conversion from PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdPipelineBarrier2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDependencyInfo*, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDependencyInfo*, void> Invoke = handle;

    /// <summary>
    /// The VkDependencyInfo pointer type here must match the native parameter, since the cast
    /// cannot verify it.
    /// </summary>
    public static explicit operator VkCmdPipelineBarrier2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDependencyInfo*, void>)func.Invoke);
}

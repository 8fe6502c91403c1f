/*
 * Wraps a Cdecl native function pointer that takes a VkCommandBuffer and a VkPrimitiveTopology
 * value and returns nothing, converted from an untyped PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetPrimitiveTopology(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPrimitiveTopology, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPrimitiveTopology, void> Invoke = handle;

    /// <summary>
    /// No conversion back to PfnVkVoidFunction is declared here, so the typed wrapper only goes one
    /// way.
    /// </summary>
    public static explicit operator VkCmdSetPrimitiveTopology(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPrimitiveTopology, void>)func.Invoke);
}

/*
 * Typed Cdecl function pointer for a call that takes a VkCommandBuffer and a Bool32 flag and
 * returns nothing, created from a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// It shares its exact signature with the other Bool32 wrappers, yet it is a distinct type.
/// </summary>
public readonly unsafe struct VkCmdSetDepthTestEnable(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;

    public static explicit operator VkCmdSetDepthTestEnable(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
}

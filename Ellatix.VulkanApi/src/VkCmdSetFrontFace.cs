/*
 * Stores a Cdecl function pointer that takes a VkCommandBuffer and a VkFrontFace value and returns
 * nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetFrontFace(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFrontFace, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFrontFace, void> Invoke = handle;

    /// <summary>
    /// The cast from func.Invoke assumes, without checking, that the address accepts these argument
    /// types.
    /// </summary>
    public static explicit operator VkCmdSetFrontFace(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFrontFace, void>)func.Invoke);
}

/*
 * Holds a Cdecl function pointer over a VkCommandBuffer and a VkCopyImageToBufferInfo2 pointer
 * with a void result, created from a PfnVkVoidFunction.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The primary constructor parameter is stored once in Invoke, and nothing else is kept.
/// </summary>
public readonly unsafe struct VkCmdCopyImageToBuffer2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageToBufferInfo2*, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageToBufferInfo2*, void> Invoke = handle;

    public static explicit operator VkCmdCopyImageToBuffer2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyImageToBufferInfo2*, void>)func.Invoke);
}

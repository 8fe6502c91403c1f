/*
 * Keeps a Cdecl pointer to a native function that takes a VkCommandBuffer and a VkCopyBufferInfo2
 * pointer and returns nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdCopyBuffer2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferInfo2*, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferInfo2*, void> Invoke = handle;

    /// <summary>
    /// The explicit conversion reinterprets func.Invoke as this exact signature without any runtime
    /// check.
    /// </summary>
    public static explicit operator VkCmdCopyBuffer2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyBufferInfo2*, void>)func.Invoke);
}

/*
 * Stores a Cdecl pointer, retyped from a PfnVkVoidFunction, to a native function that returns
 * nothing. It takes a VkCommandBuffer, a VkPipelineStageFlags2, a VkQueryPool and an int.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdWriteTimestamp2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkQueryPool, int, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkQueryPool, int, void> Invoke = handle;

    /// <summary>
    /// All four arguments go by value, and none of them is a pointer.
    /// </summary>
    public static explicit operator VkCmdWriteTimestamp2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags2, VkQueryPool, int, void>)func.Invoke);
}

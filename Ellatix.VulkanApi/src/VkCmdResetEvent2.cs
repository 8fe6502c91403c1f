/*
 * Wraps a Cdecl function pointer whose arguments are a VkCommandBuffer, a VkEvent passed by value
 * and a VkPipelineStageFlags2 value, with no result.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdResetEvent2(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags2, void> handle)
{
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags2, void> Invoke = handle;

    /// <summary>
    /// By-value arguments are passed exactly as typed here, so their layouts must match the native
    /// parameters.
    /// </summary>
    public static explicit operator VkCmdResetEvent2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags2, void>)func.Invoke);
}

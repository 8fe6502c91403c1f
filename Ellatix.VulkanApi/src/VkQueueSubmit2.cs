/*
 * Holds a Cdecl function pointer over a VkQueue, an int, a VkSubmitInfo2 pointer and a VkFence,
 * returning a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkQueueSubmit2(delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo2*, VkFence, VkResult> handle)
{
    /// <summary>
    /// Unlike the command wrappers, this one takes a VkQueue first rather than a VkCommandBuffer.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo2*, VkFence, VkResult> Invoke = handle;

    public static explicit operator VkQueueSubmit2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkQueue, int, VkSubmitInfo2*, VkFence, VkResult>)func.Invoke);
}

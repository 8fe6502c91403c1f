/*
 * Holds a Cdecl function pointer over a VkCommandBuffer, an int and a VkViewport pointer, with no
 * return value.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetViewportWithCount(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkViewport*, void> handle)
{
    /// <summary>
    /// The VkViewport pointer must reference at least as many elements as the int argument states,
    /// because the native function reads them directly.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkViewport*, void> Invoke = handle;

    public static explicit operator VkCmdSetViewportWithCount(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkViewport*, void>)func.Invoke);
}

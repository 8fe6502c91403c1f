/*
 * Stores a Cdecl function pointer that takes a VkCommandBuffer, an int and a VkRect2D pointer and
 * returns nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdSetScissorWithCount(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkRect2D*, void> handle)
{
    /// <summary>
    /// The int and the VkRect2D pointer are passed as given, so the pointer must cover as many
    /// rectangles as the count supplied.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkRect2D*, void> Invoke = handle;

    public static explicit operator VkCmdSetScissorWithCount(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkRect2D*, void>)func.Invoke);
}

/*
 * Holds a native Cdecl function pointer to a command that takes a command buffer and a
 * VkConditionalRenderingBeginInfo2EXT pointer. The explicit cast from PfnVkVoidFunction fills it.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdBeginConditionalRendering2EXT
{
    /// <summary>
    /// Begin conditional rendering
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkConditionalRenderingBeginInfo2EXT*, void> Invoke;

    public unsafe VkCmdBeginConditionalRendering2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkConditionalRenderingBeginInfo2EXT*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast performs no signature check, so func must hold an address loaded for this exact
    /// command.
    /// </summary>
    public static unsafe explicit operator VkCmdBeginConditionalRendering2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkConditionalRenderingBeginInfo2EXT*, void>)func.Invoke);
}

/*
 * Carries a Cdecl function pointer taking a command buffer, two ints and a
 * VkBindVertexBuffer3InfoKHR pointer. The readonly struct copies as a single pointer, so passing
 * it around is cheap.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdBindVertexBuffers3KHR
{
    /// <summary>
    /// Bind vertex buffers to a command buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindVertexBuffer3InfoKHR*, void> Invoke;

    public unsafe VkCmdBindVertexBuffers3KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindVertexBuffer3InfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// No signature check is done here, so func must be the address loaded for this command.
    /// </summary>
    public static unsafe explicit operator VkCmdBindVertexBuffers3KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBindVertexBuffer3InfoKHR*, void>)func.Invoke);
}

/*
 * Stores an unmanaged Cdecl entry point taking a command buffer and a VkBindIndexBuffer3InfoKHR
 * pointer. Invoke calls native code directly, with no marshalling layer in between.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdBindIndexBuffer3KHR
{
    /// <summary>
    /// Bind an index buffer to a command buffer
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindIndexBuffer3InfoKHR*, void> Invoke;

    public unsafe VkCmdBindIndexBuffer3KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindIndexBuffer3InfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Reinterprets func.Invoke as this signature, so a mismatched address would be called with the
    /// wrong arguments.
    /// </summary>
    public static unsafe explicit operator VkCmdBindIndexBuffer3KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindIndexBuffer3InfoKHR*, void>)func.Invoke);
}

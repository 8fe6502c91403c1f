/*
 * Stores a Cdecl entry point taking a command buffer and a VkDrawIndirectCount2InfoKHR pointer.
 * The readonly struct only forwards to native code and adds no validation of its own.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdDrawIndirectCount2KHR
{
    /// <summary>
    /// Draw indirect stream with count parameters
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void> Invoke;

    public unsafe VkCmdDrawIndirectCount2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// func must hold this command's address.
    /// </summary>
    public static unsafe explicit operator VkCmdDrawIndirectCount2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDrawIndirectCount2InfoKHR*, void>)func.Invoke);
}

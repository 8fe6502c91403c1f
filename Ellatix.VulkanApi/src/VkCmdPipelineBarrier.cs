/*
 * Wraps an unmanaged Cdecl function pointer that takes a command buffer, source and destination
 * VkPipelineStageFlags, and VkDependencyFlags. It then takes three count-and-pointer pairs, for
 * memory, buffer and image barriers.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdPipelineBarrier
{
    /// <summary>
    /// Each int gives how many elements the pointer after it addresses. When a count is zero, that
    /// array is not read.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags, VkPipelineStageFlags, VkDependencyFlags, int, VkMemoryBarrier*, int, VkBufferMemoryBarrier*, int, VkImageMemoryBarrier*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdPipelineBarrier(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags, VkPipelineStageFlags, VkDependencyFlags, int, VkMemoryBarrier*, int, VkBufferMemoryBarrier*, int, VkImageMemoryBarrier*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdPipelineBarrier(PfnVkVoidFunction func)
    {
        return new VkCmdPipelineBarrier((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineStageFlags, VkPipelineStageFlags, VkDependencyFlags, int, VkMemoryBarrier*, int, VkBufferMemoryBarrier*, int, VkImageMemoryBarrier*, void>)func.Invoke);
    }
}

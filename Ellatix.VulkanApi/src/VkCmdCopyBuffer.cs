/*
 * Wraps an unmanaged Cdecl function pointer that takes a command buffer, a source and a
 * destination VkBuffer, an int region count and a VkBufferCopy pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyBuffer
{
    /// <summary>
    /// The VkBufferCopy pointer must address at least as many entries as the preceding int gives.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, VkBuffer, int, VkBufferCopy*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdCopyBuffer(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, VkBuffer, int, VkBufferCopy*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdCopyBuffer(PfnVkVoidFunction func)
    {
        return new VkCmdCopyBuffer((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, VkBuffer, int, VkBufferCopy*, void>)func.Invoke);
    }
}

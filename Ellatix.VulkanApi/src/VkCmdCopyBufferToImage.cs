/*
 * Typed holder for an unmanaged Cdecl function pointer. It takes a command buffer, a source
 * VkBuffer, a destination VkImage with its VkImageLayout, an int region count and a
 * VkBufferImageCopy pointer.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyBufferToImage
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, VkImage, VkImageLayout, int, VkBufferImageCopy*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdCopyBufferToImage(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, VkImage, VkImageLayout, int, VkBufferImageCopy*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdCopyBufferToImage(PfnVkVoidFunction func)
    {
        // This only reinterprets func.Invoke; nothing checks that the native function matches this
        // parameter list.
        return new VkCmdCopyBufferToImage((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, VkImage, VkImageLayout, int, VkBufferImageCopy*, void>)func.Invoke);
    }
}

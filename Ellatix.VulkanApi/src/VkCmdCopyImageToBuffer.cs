/*
 * Holds an unmanaged Cdecl function pointer that takes a command buffer, a source VkImage and its
 * layout, a destination VkBuffer, an int region count and a VkBufferImageCopy pointer.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyImageToBuffer
{
    /// <summary>
    /// The parameter types match the buffer-to-image copy, but here the image and its layout come
    /// before the buffer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkBuffer, int, VkBufferImageCopy*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdCopyImageToBuffer(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkBuffer, int, VkBufferImageCopy*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdCopyImageToBuffer(PfnVkVoidFunction func)
    {
        return new VkCmdCopyImageToBuffer((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkBuffer, int, VkBufferImageCopy*, void>)func.Invoke);
    }
}

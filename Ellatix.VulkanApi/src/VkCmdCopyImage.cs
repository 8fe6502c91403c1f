/*
 * Wraps an unmanaged Cdecl function pointer that takes a command buffer, a source image and its
 * layout, a destination image and its layout, an int region count and a VkImageCopy pointer.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyImage
{
    /// <summary>
    /// Argument order matters here: each VkImage is followed by its own VkImageLayout.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageCopy*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdCopyImage(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageCopy*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdCopyImage(PfnVkVoidFunction func)
    {
        return new VkCmdCopyImage((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageCopy*, void>)func.Invoke);
    }
}

/*
 * Native-layout buffer-to-image copy region of 56 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkBufferImageCopy
{
    [FieldOffset(0)] public ByteSize64 BufferOffset;
    [FieldOffset(8)] public int BufferRowLength;
    [FieldOffset(12)] public int BufferImageHeight;
    /// <summary>
    /// The subresource takes 16 bytes and ImageOffset 12, ending at 44 where ImageExtent's 12 bytes
    /// fill to 56.
    /// </summary>
    [FieldOffset(16)] public VkImageSubresourceLayers ImageSubresource;
    [FieldOffset(32)] public VkOffset3D ImageOffset;
    [FieldOffset(44)] public VkExtent3D ImageExtent;
}

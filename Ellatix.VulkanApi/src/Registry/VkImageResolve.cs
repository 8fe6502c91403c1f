/*
 * Describes one resolve region between two images. Every member is 4-byte aligned, so the 68-byte
 * size is the plain sum 16 + 12 + 16 + 12 + 12 with no padding.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 68)]
public partial struct VkImageResolve
{
    [FieldOffset(0)] public VkImageSubresourceLayers SrcSubresource;
    [FieldOffset(16)] public VkOffset3D SrcOffset;
    [FieldOffset(28)] public VkImageSubresourceLayers DstSubresource;
    [FieldOffset(44)] public VkOffset3D DstOffset;
    [FieldOffset(56)] public VkExtent3D Extent;
}

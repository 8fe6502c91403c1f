/*
 * Describes one blit region with no header; each 24-byte offsets field is the size of two 12-byte
 * VkOffset3D values, giving 16+24+16+24 = 80 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 80)]
public partial struct VkImageBlit
{
    [FieldOffset(0)] public VkImageSubresourceLayers SrcSubresource;
    [FieldOffset(16)] public VkOffset3D_2 SrcOffsets;
    [FieldOffset(40)] public VkImageSubresourceLayers DstSubresource;
    [FieldOffset(56)] public VkOffset3D_2 DstOffsets;
}

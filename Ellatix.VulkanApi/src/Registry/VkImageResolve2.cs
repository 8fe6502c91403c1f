/*
 * Extensible form of the resolve region that puts the sType/Next header in front of the same five
 * members.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public partial struct VkImageResolve2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageSubresourceLayers SrcSubresource;
    [FieldOffset(32)] public VkOffset3D SrcOffset;
    [FieldOffset(44)] public VkImageSubresourceLayers DstSubresource;
    [FieldOffset(60)] public VkOffset3D DstOffset;
    /// <summary>
    /// Extent ends at 72 + 12 = 84, and the declared size of 88 pads the struct to the 8-byte
    /// alignment that the Next pointer needs.
    /// </summary>
    [FieldOffset(72)] public VkExtent3D Extent;

    public VkImageResolve2()
    {
        sType = VkStructureType.ImageResolve2;
    }
}

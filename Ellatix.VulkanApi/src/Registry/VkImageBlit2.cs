/*
 * Holds the same blit region as VkImageBlit behind the 16-byte sType/Next header, so each field
 * sits 16 bytes later and the size grows from 80 to 96.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 96)]
public partial struct VkImageBlit2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageSubresourceLayers SrcSubresource;
    [FieldOffset(32)] public VkOffset3D_2 SrcOffsets;
    [FieldOffset(56)] public VkImageSubresourceLayers DstSubresource;
    [FieldOffset(72)] public VkOffset3D_2 DstOffsets;

    public VkImageBlit2()
    {
        sType = VkStructureType.ImageBlit2;
    }
}

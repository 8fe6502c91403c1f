/*
 * Native 72-byte description for indirect copies from memory into an image: source flags, copy
 * count, an embedded strided address range, destination image and layout, and subresources.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkCopyMemoryToImageIndirectInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkAddressCopyFlagsKHR SrcCopyFlags;
    [FieldOffset(20)] public int CopyCount;
    [FieldOffset(24)] public VkStridedDeviceAddressRangeKHR CopyAddressRange;
    [FieldOffset(48)] public VkImage DstImage;
    [FieldOffset(56)] public VkImageLayout DstImageLayout;
    /// <summary>
    /// Points to subresource layers held elsewhere. Bytes 60 to 63 before it are padding.
    /// </summary>
    [FieldOffset(64)] public unsafe VkImageSubresourceLayers* ImageSubresources;

    public VkCopyMemoryToImageIndirectInfoKHR()
    {
        sType = VkStructureType.CopyMemoryToImageIndirectInfoKHR;
    }
}

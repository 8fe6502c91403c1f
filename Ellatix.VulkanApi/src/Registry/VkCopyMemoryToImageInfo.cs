/*
 * Native 48-byte description for copying from host memory into an image in a given layout, with
 * flags and RegionCount regions.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkCopyMemoryToImageInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkHostImageCopyFlags Flags;
    [FieldOffset(24)] public VkImage DstImage;
    [FieldOffset(32)] public VkImageLayout DstImageLayout;
    /// <summary>
    /// Packs directly after the 4-byte layout at 32, so Regions starts at 40 with no padding.
    /// </summary>
    [FieldOffset(36)] public int RegionCount;
    [FieldOffset(40)] public unsafe VkMemoryToImageCopy* Regions;

    public VkCopyMemoryToImageInfo()
    {
        sType = VkStructureType.CopyMemoryToImageInfo;
    }
}

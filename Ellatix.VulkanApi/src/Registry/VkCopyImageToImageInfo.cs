/*
 * Native 64-byte host-side image-to-image copy description with flags, source and destination
 * layouts, and regions.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkCopyImageToImageInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkHostImageCopyFlags Flags;
    [FieldOffset(24)] public VkImage SrcImage;
    /// <summary>
    /// Bytes 36 to 39 after this layout are padding so DstImage aligns at 40. DstImageLayout and
    /// RegionCount then pack at 48 and 52.
    /// </summary>
    [FieldOffset(32)] public VkImageLayout SrcImageLayout;
    [FieldOffset(40)] public VkImage DstImage;
    [FieldOffset(48)] public VkImageLayout DstImageLayout;
    [FieldOffset(52)] public int RegionCount;
    [FieldOffset(56)] public unsafe VkImageCopy2* Regions;

    public VkCopyImageToImageInfo()
    {
        sType = VkStructureType.CopyImageToImageInfo;
    }
}

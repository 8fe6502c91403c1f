/*
 * A 56-byte block for resolving regions from a source image to a destination image. Each image has
 * its layout, and the regions come as a counted VkImageResolve2 array.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkResolveImageInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImage SrcImage;
    [FieldOffset(24)] public VkImageLayout SrcImageLayout;
    [FieldOffset(32)] public VkImage DstImage;
    [FieldOffset(40)] public VkImageLayout DstImageLayout;
    /// <summary>
    /// The count fits right after the layout at 40, and the pointer follows at 48.
    /// </summary>
    [FieldOffset(44)] public int RegionCount;
    [FieldOffset(48)] public unsafe VkImageResolve2* Regions;

    public VkResolveImageInfo2()
    {
        sType = VkStructureType.ResolveImageInfo2;
    }
}

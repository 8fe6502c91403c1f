/*
 * Describes a blit from a source image to a destination image, each with its current layout, over
 * an array of regions, using one filter for scaling.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkBlitImageInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkImage SrcImage;

    /// <summary>
    /// Each layout takes 4 bytes: SrcImageLayout leaves 4 padding bytes before DstImage at 32,
    /// while DstImageLayout and RegionCount share the slot from 40.
    /// </summary>
    [FieldOffset(24)] public VkImageLayout SrcImageLayout;

    [FieldOffset(32)] public VkImage DstImage;

    [FieldOffset(40)] public VkImageLayout DstImageLayout;

    /// <summary>UInt32.</summary>
    [FieldOffset(44)] public int RegionCount;

    /// <summary>{RegionCount}.</summary>
    [FieldOffset(48)] public unsafe VkImageBlit2* Regions;

    [FieldOffset(56)] public VkFilter Filter;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBlitImageInfo2()
    {
        Next = default(void*);
        SrcImage = default(VkImage);
        SrcImageLayout = VkImageLayout.Undefined;
        DstImage = default(VkImage);
        DstImageLayout = VkImageLayout.Undefined;
        RegionCount = 0;
        Regions = default(VkImageBlit2*);
        Filter = VkFilter.Nearest;
        sType = VkStructureType.BlitImageInfo2;
    }
}

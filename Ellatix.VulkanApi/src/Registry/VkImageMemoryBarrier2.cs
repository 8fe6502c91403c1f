/*
 * In this Barrier2 form the stage and access masks widen to 8 bytes each at 16 through 47, which
 * moves the layouts to 48 and 52, the image to 64 and the range to 72, for 96 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 96)]
public partial struct VkImageMemoryBarrier2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Stages travel in the barrier itself here, unlike VkImageMemoryBarrier, which carries only
    /// access masks.
    /// </summary>
    [FieldOffset(16)] public VkPipelineStageFlags2 SrcStageMask;
    [FieldOffset(24)] public VkAccessFlags2 SrcAccessMask;
    [FieldOffset(32)] public VkPipelineStageFlags2 DstStageMask;
    [FieldOffset(40)] public VkAccessFlags2 DstAccessMask;
    [FieldOffset(48)] public VkImageLayout OldLayout;
    [FieldOffset(52)] public VkImageLayout NewLayout;
    [FieldOffset(56)] public int SrcQueueFamilyIndex;
    [FieldOffset(60)] public int DstQueueFamilyIndex;
    [FieldOffset(64)] public VkImage Image;
    [FieldOffset(72)] public VkImageSubresourceRange SubresourceRange;

    public VkImageMemoryBarrier2()
    {
        sType = VkStructureType.ImageMemoryBarrier2;
    }
}

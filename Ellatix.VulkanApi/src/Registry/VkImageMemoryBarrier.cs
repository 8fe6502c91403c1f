/*
 * Describes a barrier on an image: 32-bit access masks at 16 and 20, the old and new layouts, the
 * queue family indices, the image handle at 40, and the range ending at 72.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkImageMemoryBarrier
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkAccessFlags SrcAccessMask;
    [FieldOffset(20)] public VkAccessFlags DstAccessMask;
    [FieldOffset(24)] public VkImageLayout OldLayout;
    [FieldOffset(28)] public VkImageLayout NewLayout;
    /// <summary>
    /// Equal source and destination indices perform no queue ownership transfer.
    /// </summary>
    [FieldOffset(32)] public int SrcQueueFamilyIndex;
    [FieldOffset(36)] public int DstQueueFamilyIndex;
    [FieldOffset(40)] public VkImage Image;
    [FieldOffset(48)] public VkImageSubresourceRange SubresourceRange;

    public VkImageMemoryBarrier()
    {
        sType = VkStructureType.ImageMemoryBarrier;
    }
}

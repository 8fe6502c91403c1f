/*
 * Selects a block of mip levels and array layers. For example, BaseMipLevel 2 with LevelCount 3
 * covers levels 2, 3 and 4.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 20)]
public partial struct VkImageSubresourceRange
{
    [FieldOffset(0)] public VkImageAspectFlags AspectMask;
    [FieldOffset(4)] public int BaseMipLevel;
    [FieldOffset(8)] public int LevelCount;
    [FieldOffset(12)] public int BaseArrayLayer;
    [FieldOffset(16)] public int LayerCount;
}

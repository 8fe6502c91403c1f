/*
 * Selects one mip level, the aspects in AspectMask, and a run of LayerCount array layers starting
 * at BaseArrayLayer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkImageSubresourceLayers
{
    [FieldOffset(0)] public VkImageAspectFlags AspectMask;
    [FieldOffset(4)] public int MipLevel;
    [FieldOffset(8)] public int BaseArrayLayer;
    [FieldOffset(12)] public int LayerCount;
}

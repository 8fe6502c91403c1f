/*
 * A 28-byte dependency between a source and a destination subpass: stage masks, access masks and
 * dependency flags. All fields are 4 bytes, with no type tag or chain pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 28)]
public partial struct VkSubpassDependency
{
    [FieldOffset(0)] public int SrcSubpass;
    [FieldOffset(4)] public int DstSubpass;
    [FieldOffset(8)] public VkPipelineStageFlags SrcStageMask;
    [FieldOffset(12)] public VkPipelineStageFlags DstStageMask;
    [FieldOffset(16)] public VkAccessFlags SrcAccessMask;
    [FieldOffset(20)] public VkAccessFlags DstAccessMask;
    [FieldOffset(24)] public VkDependencyFlags DependencyFlags;
}

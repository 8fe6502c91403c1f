/*
 * Native 20-byte layout of advanced blend settings: a blend op, premultiplied flags for source and
 * destination, an overlap mode and a clamp flag, each four bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 20)]
public partial struct VkColorBlendAdvancedEXT
{
    [FieldOffset(0)] public VkBlendOp AdvancedBlendOp;
    [FieldOffset(4)] public Bool32 SrcPremultiplied;
    [FieldOffset(8)] public Bool32 DstPremultiplied;
    [FieldOffset(12)] public VkBlendOverlapEXT BlendOverlap;
    [FieldOffset(16)] public Bool32 ClampResults;
}

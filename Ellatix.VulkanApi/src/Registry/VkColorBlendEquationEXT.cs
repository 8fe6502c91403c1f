/*
 * Native 24-byte blend equation: three 4-byte fields for color (source factor, destination factor,
 * op), followed by the same three for alpha.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkColorBlendEquationEXT
{
    [FieldOffset(0)] public VkBlendFactor SrcColorBlendFactor;
    [FieldOffset(4)] public VkBlendFactor DstColorBlendFactor;
    [FieldOffset(8)] public VkBlendOp ColorBlendOp;
    [FieldOffset(12)] public VkBlendFactor SrcAlphaBlendFactor;
    [FieldOffset(16)] public VkBlendFactor DstAlphaBlendFactor;
    [FieldOffset(20)] public VkBlendOp AlphaBlendOp;
}

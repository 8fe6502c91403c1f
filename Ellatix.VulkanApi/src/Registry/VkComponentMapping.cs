/*
 * Native 16-byte mapping with one 4-byte swizzle for each of the R, G, B and A channels, in that
 * order.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkComponentMapping
{
    [FieldOffset(0)] public VkComponentSwizzle R;
    [FieldOffset(4)] public VkComponentSwizzle G;
    [FieldOffset(8)] public VkComponentSwizzle B;
    [FieldOffset(12)] public VkComponentSwizzle A;
}

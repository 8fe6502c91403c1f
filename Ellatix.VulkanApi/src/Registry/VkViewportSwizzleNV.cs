/*
 * Native per-viewport swizzle: four 4-byte selectors, one each for the X, Y, Z and W outputs,
 * packed into 16 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkViewportSwizzleNV
{
    [FieldOffset(0)] public VkViewportCoordinateSwizzleNV X;
    [FieldOffset(4)] public VkViewportCoordinateSwizzleNV Y;
    [FieldOffset(8)] public VkViewportCoordinateSwizzleNV Z;
    [FieldOffset(12)] public VkViewportCoordinateSwizzleNV W;
}

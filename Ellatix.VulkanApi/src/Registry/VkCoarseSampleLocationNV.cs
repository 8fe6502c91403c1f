/*
 * Native 12-byte record of a pixel X, a pixel Y and a sample index, stored as three 4-byte ints.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public partial struct VkCoarseSampleLocationNV
{
    [FieldOffset(0)] public int PixelX;
    [FieldOffset(4)] public int PixelY;
    [FieldOffset(8)] public int Sample;
}

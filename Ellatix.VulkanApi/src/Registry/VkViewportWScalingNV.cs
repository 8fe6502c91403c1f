/*
 * Pair of float coefficients for X and Y, 8 bytes in native order.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkViewportWScalingNV
{
    [FieldOffset(0)] public float Xcoeff;
    [FieldOffset(4)] public float Ycoeff;
}

/*
 * Six 4-byte floats in native viewport order: origin X and Y, width and height, then the minimum
 * and maximum depth bounds.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkViewport
{
    [FieldOffset(0)] public float X;
    [FieldOffset(4)] public float Y;
    [FieldOffset(8)] public float Width;
    [FieldOffset(12)] public float Height;
    [FieldOffset(16)] public float MinDepth;
    [FieldOffset(20)] public float MaxDepth;
}

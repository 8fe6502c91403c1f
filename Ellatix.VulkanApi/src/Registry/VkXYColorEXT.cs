/*
 * Two 4-byte floats, X then Y, in 8 native bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkXYColorEXT
{
    [FieldOffset(0)] public float X;
    [FieldOffset(4)] public float Y;
}

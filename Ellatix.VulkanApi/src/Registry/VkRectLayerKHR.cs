/*
 * Adds a 32-bit layer index at byte 16 to the rectangle layout of VkRect2D, for 20 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 20)]
public partial struct VkRectLayerKHR
{
    [FieldOffset(0)] public VkOffset2D Offset;
    [FieldOffset(8)] public VkExtent2D Extent;
    [FieldOffset(16)] public int Layer;
}

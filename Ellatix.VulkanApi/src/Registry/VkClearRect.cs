/*
 * 24-byte clear region: a 16-byte rectangle followed by the first array layer and layer count.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkClearRect
{
    [FieldOffset(0)] public VkRect2D Rect;
    [FieldOffset(16)] public int BaseArrayLayer;
    [FieldOffset(20)] public int LayerCount;
}

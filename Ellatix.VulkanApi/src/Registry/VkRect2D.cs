/*
 * A 16-byte rectangle: the offset fills bytes 0 to 7 and the extent fills bytes 8 to 15.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkRect2D
{
    [FieldOffset(0)] public VkOffset2D Offset;
    [FieldOffset(8)] public VkExtent2D Extent;
}

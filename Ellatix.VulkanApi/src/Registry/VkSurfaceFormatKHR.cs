/*
 * Format and color-space pair, two 4-byte enums packed into 8 native bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkSurfaceFormatKHR
{
    [FieldOffset(0)] public VkFormat Format;
    [FieldOffset(4)] public VkColorSpaceKHR ColorSpace;
}

/*
 * Plain 8-byte pair of minimum and maximum depth clamp values, with no sType or Next.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkDepthClampRangeEXT {
    [FieldOffset(0)] public float MinDepthClamp;
    [FieldOffset(4)] public float MaxDepthClamp;

    public VkDepthClampRangeEXT() { }
}

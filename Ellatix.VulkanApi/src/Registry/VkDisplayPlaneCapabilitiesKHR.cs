/*
 * Plane capability limits: a 4-byte alpha mask, then eight 8-byte offset or extent pairs for
 * source and destination minimums and maximums. That gives 4 + 8×8 = 68 bytes, with no pointer
 * field, so no padding.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 68)]
public partial struct VkDisplayPlaneCapabilitiesKHR
{
    [FieldOffset(0)] public VkDisplayPlaneAlphaFlagsKHR SupportedAlpha;
    [FieldOffset(4)] public VkOffset2D MinSrcPosition;
    [FieldOffset(12)] public VkOffset2D MaxSrcPosition;
    [FieldOffset(20)] public VkExtent2D MinSrcExtent;
    [FieldOffset(28)] public VkExtent2D MaxSrcExtent;
    [FieldOffset(36)] public VkOffset2D MinDstPosition;
    [FieldOffset(44)] public VkOffset2D MaxDstPosition;
    [FieldOffset(52)] public VkExtent2D MinDstExtent;
    [FieldOffset(60)] public VkExtent2D MaxDstExtent;
}

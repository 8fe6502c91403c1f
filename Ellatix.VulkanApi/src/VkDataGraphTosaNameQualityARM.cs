/*
 * Fixed 132-byte element pairing an inline name with quality flags, with no sType or Next.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 132)]
public unsafe struct VkDataGraphTosaNameQualityARM {
    /// <summary>
    /// Inline 128-byte buffer, so a null-terminated name fits in at most 127 bytes.
    /// </summary>
    [FieldOffset(0)] public fixed byte Name[128];
    [FieldOffset(128)] public VkDataGraphTosaQualityFlagsARM QualityFlags = VkDataGraphTosaQualityFlagsARM.None;

    public VkDataGraphTosaNameQualityARM() { }
}

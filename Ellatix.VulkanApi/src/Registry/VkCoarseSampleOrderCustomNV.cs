/*
 * Custom sample order for one shading rate: two counts plus a pointer to coarse sample locations
 * held elsewhere.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkCoarseSampleOrderCustomNV
{
    [FieldOffset(0)] public VkShadingRatePaletteEntryNV ShadingRate;
    [FieldOffset(4)] public int SampleCount;
    [FieldOffset(8)] public int SampleLocationCount;
    /// <summary>
    /// Bytes 12 to 15 are padding so this 8-byte pointer aligns at 16, which gives the struct its
    /// 24 bytes.
    /// </summary>
    [FieldOffset(16)] public unsafe VkCoarseSampleLocationNV* SampleLocations;
}

/*
 * Holds three VkFormatFeatureFlags2 sets at offsets 16, 24 and 32, each given 8 bytes, behind the
 * tag and Next pointer, for 40 bytes in all. The constructor zeroes them and Next and writes the
 * FormatProperties3 tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFormatProperties3
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkFormatProperties3
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFormatFeatureFlags2 LinearTilingFeatures = default;

    [FieldOffset(24)]
    public VkFormatFeatureFlags2 OptimalTilingFeatures = default;

    [FieldOffset(32)]
    public VkFormatFeatureFlags2 BufferFeatures = default;

    public unsafe VkFormatProperties3()
    {
        Next = default;
        LinearTilingFeatures = default;
        OptimalTilingFeatures = default;
        BufferFeatures = default;
        sType = VkStructureType.FormatProperties3;
    }
}

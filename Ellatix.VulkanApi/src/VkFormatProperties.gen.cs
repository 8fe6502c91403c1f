/*
 * Packs three 4-byte format feature flag sets, for linear tiling, optimal tiling and buffers, into
 * 12 bytes with no tag or Next pointer. It is embedded inline at offset 16 of VkFormatProperties2.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFormatProperties
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkFormatProperties
{
    [FieldOffset(0)]
    public VkFormatFeatureFlags LinearTilingFeatures = default;

    [FieldOffset(4)]
    public VkFormatFeatureFlags OptimalTilingFeatures = default;

    [FieldOffset(8)]
    public VkFormatFeatureFlags BufferFeatures = default;

    public VkFormatProperties()
    {
        LinearTilingFeatures = default;
        OptimalTilingFeatures = default;
        BufferFeatures = default;
    }
}

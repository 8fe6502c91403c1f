/*
 * Mirrors the Vulkan output structure that reports, for one format, the tensor features supported
 * under each explicit tiling layout; the implementation fills the five masks when the structure is
 * chained into a format properties query.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorExplicitTilingFormatPropertiesARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkTensorExplicitTilingFormatPropertiesARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorExplicitTilingFormatPropertiesARM;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Each mask is a 64-bit flag set taking eight bytes, so the five fields fill offsets 16 to 55
    /// and give the declared 56-byte size.
    /// </summary>
    [FieldOffset(16)] public VkFormatFeatureFlags2 Brick16TilingTensorFeatures = VkFormatFeatureFlags2.None;
    [FieldOffset(24)] public VkFormatFeatureFlags2 Brick8TilingTensorFeatures = VkFormatFeatureFlags2.None;
    [FieldOffset(32)] public VkFormatFeatureFlags2 Brick4TilingTensorFeatures = VkFormatFeatureFlags2.None;
    [FieldOffset(40)] public VkFormatFeatureFlags2 BlockUTilingTensorFeatures = VkFormatFeatureFlags2.None;
    [FieldOffset(48)] public VkFormatFeatureFlags2 BlockU64kTilingTensorFeatures = VkFormatFeatureFlags2.None;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorExplicitTilingFormatPropertiesARM" />. </summary>
    public unsafe VkTensorExplicitTilingFormatPropertiesARM()
    {
    }
    #pragma warning restore CS8618
}

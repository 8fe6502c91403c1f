/*
 * Mirrors the Vulkan output structure that reports which format features tensors support under
 * optimal and under linear tiling, filled by a format properties query.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorFormatPropertiesARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkTensorFormatPropertiesARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorFormatPropertiesARM;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Both 64-bit masks start at None, so an unfilled structure reports no features.
    /// </summary>
    [FieldOffset(16)] public VkFormatFeatureFlags2 OptimalTilingTensorFeatures = VkFormatFeatureFlags2.None;
    [FieldOffset(24)] public VkFormatFeatureFlags2 LinearTilingTensorFeatures = VkFormatFeatureFlags2.None;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorFormatPropertiesARM" />. </summary>
    public unsafe VkTensorFormatPropertiesARM()
    {
    }
    #pragma warning restore CS8618
}

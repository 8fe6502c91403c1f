/*
 * Mirrors the Vulkan structure that describes a tensor's tiling, element format, shape, strides
 * and usage; shape and strides are arrays sized by DimensionCount.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorDescriptionARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkTensorDescriptionARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorDescriptionARM;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Tiling defaults to optimal, while Format starts undefined and needs a real value before use.
    /// </summary>
    [FieldOffset(16)] public VkTensorTilingARM Tiling = VkTensorTilingARM.OptimalARM;
    [FieldOffset(20)] public VkFormat Format = VkFormat.Undefined;
    /// <summary>
    /// Sizes both Dimensions and Strides, and four padding bytes follow so Dimensions lands at 32;
    /// a 3-D tensor sets 3 and points each at three long values.
    /// </summary>
    [FieldOffset(24)] public int DimensionCount = 0;
    [FieldOffset(32)] public long* Dimensions = default;
    [FieldOffset(40)] public long* Strides = default;
    [FieldOffset(48)] public VkTensorUsageFlagsARM Usage = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorDescriptionARM" />. </summary>
    public VkTensorDescriptionARM()
    {
    }
    #pragma warning restore CS8618
}

using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure containing sparse memory properties.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>residencyStandard2DBlockShape</c> indicates that standard sparse image block shapes are supported for 2D images without multisampling.</description></item>
/// <item><description><c>residencyStandard2DMultisampleBlockShape</c> indicates that standard sparse image block shapes are supported for 2D multisampled images.</description></item>
/// <item><description><c>residencyStandard3DBlockShape</c> indicates that standard sparse image block shapes are supported for 3D images.</description></item>
/// <item><description><c>residencyAlignedMipSize</c> indicates that sparse images support mip levels with dimensions that are not integer multiples of the corresponding dimensions of the sparse image block.</description></item>
/// <item><description><c>residencyNonResidentStrict</c> indicates that the physical device can consistently access non-resident regions of a sparse image.</description></item>
/// </list>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 20)]
public struct VkPhysicalDeviceSparseProperties
{
    /// <summary>
    /// This structure has no sType or Next. It is never chained on its own and is only embedded
    /// inside another structure.
    /// </summary>
    [FieldOffset(0)]
    public Bool32 ResidencyStandard2DBlockShape;
    [FieldOffset(4)]
    public Bool32 ResidencyStandard2DMultisampleBlockShape;
    [FieldOffset(8)]
    public Bool32 ResidencyStandard3DBlockShape;
    [FieldOffset(12)]
    public Bool32 ResidencyAlignedMipSize;
    [FieldOffset(16)]
    public Bool32 ResidencyNonResidentStrict;
    /// <summary>
    /// Five Bool32 flags, 5 × 4 = 20 bytes. It is all false until the enclosing query fills it in.
    /// </summary>
    public VkPhysicalDeviceSparseProperties()
    {
        ResidencyStandard2DBlockShape = default;
        ResidencyStandard2DMultisampleBlockShape = default;
        ResidencyStandard3DBlockShape = default;
        ResidencyAlignedMipSize = default;
        ResidencyNonResidentStrict = default;
    }
}

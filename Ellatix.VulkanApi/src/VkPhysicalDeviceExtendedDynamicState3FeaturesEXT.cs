/*
 * Mirrors a native feature-query structure byte for byte, so it can be passed to native Vulkan
 * calls by pointer and linked to other structures through Next. The constructor writes the
 * structure tag. All 31 capability flags start at their zero default and change only when
 * something writes to them.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// 144 bytes: a 16-byte header plus 31 four-byte flags ends at offset 140, and the last 4 bytes pad
/// the total to a multiple of 8, the pointer's alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
public struct VkPhysicalDeviceExtendedDynamicState3FeaturesEXT
{
    /// <summary>
    /// The tag is readonly and written only in the constructor, so it cannot change after creation.
    /// default(...) or a zeroed array skips the constructor and leaves the tag zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Flags sit 4 bytes apart from offset 16 in declaration order, so adding or moving one means
    /// shifting every later offset and the Size.
    /// </summary>
    [FieldOffset(16)] public Bool32 ExtendedDynamicState3TessellationDomainOrigin = default;
    [FieldOffset(20)] public Bool32 ExtendedDynamicState3DepthClampEnable = default;
    [FieldOffset(24)] public Bool32 ExtendedDynamicState3PolygonMode = default;
    [FieldOffset(28)] public Bool32 ExtendedDynamicState3RasterizationSamples = default;
    [FieldOffset(32)] public Bool32 ExtendedDynamicState3SampleMask = default;
    [FieldOffset(36)] public Bool32 ExtendedDynamicState3AlphaToCoverageEnable = default;
    [FieldOffset(40)] public Bool32 ExtendedDynamicState3AlphaToOneEnable = default;
    [FieldOffset(44)] public Bool32 ExtendedDynamicState3LogicOpEnable = default;
    [FieldOffset(48)] public Bool32 ExtendedDynamicState3ColorBlendEnable = default;
    [FieldOffset(52)] public Bool32 ExtendedDynamicState3ColorBlendEquation = default;
    [FieldOffset(56)] public Bool32 ExtendedDynamicState3ColorWriteMask = default;
    [FieldOffset(60)] public Bool32 ExtendedDynamicState3RasterizationStream = default;
    [FieldOffset(64)] public Bool32 ExtendedDynamicState3ConservativeRasterizationMode = default;
    [FieldOffset(68)] public Bool32 ExtendedDynamicState3ExtraPrimitiveOverestimationSize = default;
    [FieldOffset(72)] public Bool32 ExtendedDynamicState3DepthClipEnable = default;
    [FieldOffset(76)] public Bool32 ExtendedDynamicState3SampleLocationsEnable = default;
    [FieldOffset(80)] public Bool32 ExtendedDynamicState3ColorBlendAdvanced = default;
    [FieldOffset(84)] public Bool32 ExtendedDynamicState3ProvokingVertexMode = default;
    [FieldOffset(88)] public Bool32 ExtendedDynamicState3LineRasterizationMode = default;
    [FieldOffset(92)] public Bool32 ExtendedDynamicState3LineStippleEnable = default;
    [FieldOffset(96)] public Bool32 ExtendedDynamicState3DepthClipNegativeOneToOne = default;
    [FieldOffset(100)] public Bool32 ExtendedDynamicState3ViewportWScalingEnable = default;
    [FieldOffset(104)] public Bool32 ExtendedDynamicState3ViewportSwizzle = default;
    [FieldOffset(108)] public Bool32 ExtendedDynamicState3CoverageToColorEnable = default;
    [FieldOffset(112)] public Bool32 ExtendedDynamicState3CoverageToColorLocation = default;
    [FieldOffset(116)] public Bool32 ExtendedDynamicState3CoverageModulationMode = default;
    [FieldOffset(120)] public Bool32 ExtendedDynamicState3CoverageModulationTableEnable = default;
    [FieldOffset(124)] public Bool32 ExtendedDynamicState3CoverageModulationTable = default;
    [FieldOffset(128)] public Bool32 ExtendedDynamicState3CoverageReductionMode = default;
    [FieldOffset(132)] public Bool32 ExtendedDynamicState3RepresentativeFragmentTestEnable = default;
    [FieldOffset(136)] public Bool32 ExtendedDynamicState3ShadingRateImageEnable = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExtendedDynamicState3FeaturesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExtendedDynamicState3FeaturesEXT()
    {
        // This is the only write to sType, and the value must match this layout for native code to
        // read the fields at the right offsets.
        sType = VkStructureType.PhysicalDeviceExtendedDynamicState3FeaturesEXT;
    }
}

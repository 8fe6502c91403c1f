/*
 * Mirrors Vulkan's core physical-device feature block as a fixed byte layout, so native Vulkan
 * calls can fill it in or read it without marshaling. Each feature is a 32-bit boolean at its own
 * offset. The type has no structure-type tag or next pointer of its own: it is used directly, or
 * embedded in the extensible wrapper that carries those. The empty constructor sets nothing, so
 * every flag stays zero, which reads as unsupported or not requested.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>
/// Size is fixed at 220 bytes: 55 flags of 4 bytes each, at offsets 0 through 216 with no gaps.
/// Adding, removing or reordering a field must keep the offsets and this size in step with the
/// native layout.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 220)]
public unsafe struct VkPhysicalDeviceFeatures
{
    /// <summary>
    /// Offsets step by 4 because each Bool32 occupies 4 bytes. A field at the wrong offset would
    /// silently read another feature's value.
    /// </summary>
    [FieldOffset(0)] public Bool32 RobustBufferAccess;
    [FieldOffset(4)] public Bool32 FullDrawIndexUint32;
    [FieldOffset(8)] public Bool32 ImageCubeArray;
    [FieldOffset(12)] public Bool32 IndependentBlend;
    [FieldOffset(16)] public Bool32 GeometryShader;
    [FieldOffset(20)] public Bool32 TessellationShader;
    [FieldOffset(24)] public Bool32 SampleRateShading;
    [FieldOffset(28)] public Bool32 DualSrcBlend;
    [FieldOffset(32)] public Bool32 LogicOp;
    [FieldOffset(36)] public Bool32 MultiDrawIndirect;
    [FieldOffset(40)] public Bool32 DrawIndirectFirstInstance;
    [FieldOffset(44)] public Bool32 DepthClamp;
    [FieldOffset(48)] public Bool32 DepthBiasClamp;
    [FieldOffset(52)] public Bool32 FillModeNonSolid;
    [FieldOffset(56)] public Bool32 DepthBounds;
    [FieldOffset(60)] public Bool32 WideLines;
    [FieldOffset(64)] public Bool32 LargePoints;
    [FieldOffset(68)] public Bool32 AlphaToOne;
    [FieldOffset(72)] public Bool32 MultiViewport;
    [FieldOffset(76)] public Bool32 SamplerAnisotropy;
    [FieldOffset(80)] public Bool32 TextureCompressionETC2;
    [FieldOffset(84)] public Bool32 TextureCompressionASTCLDR;
    [FieldOffset(88)] public Bool32 TextureCompressionBC;
    [FieldOffset(92)] public Bool32 OcclusionQueryPrecise;
    [FieldOffset(96)] public Bool32 PipelineStatisticsQuery;
    [FieldOffset(100)] public Bool32 VertexPipelineStoresAndAtomics;
    [FieldOffset(104)] public Bool32 FragmentStoresAndAtomics;
    [FieldOffset(108)] public Bool32 ShaderTessellationAndGeometryPointSize;
    [FieldOffset(112)] public Bool32 ShaderImageGatherExtended;
    [FieldOffset(116)] public Bool32 ShaderStorageImageExtendedFormats;
    [FieldOffset(120)] public Bool32 ShaderStorageImageMultisample;
    [FieldOffset(124)] public Bool32 ShaderStorageImageReadWithoutFormat;
    [FieldOffset(128)] public Bool32 ShaderStorageImageWriteWithoutFormat;
    [FieldOffset(132)] public Bool32 ShaderUniformBufferArrayDynamicIndexing;
    [FieldOffset(136)] public Bool32 ShaderSampledImageArrayDynamicIndexing;
    [FieldOffset(140)] public Bool32 ShaderStorageBufferArrayDynamicIndexing;
    [FieldOffset(144)] public Bool32 ShaderStorageImageArrayDynamicIndexing;
    [FieldOffset(148)] public Bool32 ShaderClipDistance;
    [FieldOffset(152)] public Bool32 ShaderCullDistance;
    [FieldOffset(156)] public Bool32 ShaderFloat64;
    [FieldOffset(160)] public Bool32 ShaderInt64;
    [FieldOffset(164)] public Bool32 ShaderInt16;
    [FieldOffset(168)] public Bool32 ShaderResourceResidency;
    [FieldOffset(172)] public Bool32 ShaderResourceMinLod;
    [FieldOffset(176)] public Bool32 SparseBinding;
    [FieldOffset(180)] public Bool32 SparseResidencyBuffer;
    [FieldOffset(184)] public Bool32 SparseResidencyImage2D;
    [FieldOffset(188)] public Bool32 SparseResidencyImage3D;
    [FieldOffset(192)] public Bool32 SparseResidency2Samples;
    [FieldOffset(196)] public Bool32 SparseResidency4Samples;
    [FieldOffset(200)] public Bool32 SparseResidency8Samples;
    [FieldOffset(204)] public Bool32 SparseResidency16Samples;
    [FieldOffset(208)] public Bool32 SparseResidencyAliased;
    [FieldOffset(212)] public Bool32 VariableMultisampleRate;
    /// <summary>
    /// The last flag ends at byte 220, exactly the declared size.
    /// </summary>
    [FieldOffset(216)] public Bool32 InheritedQueries;
    /// <summary>
    /// Lets callers write new VkPhysicalDeviceFeatures() and get all flags false, the same zeroed
    /// value that default gives.
    /// </summary>
    public VkPhysicalDeviceFeatures()
    {
    }
}

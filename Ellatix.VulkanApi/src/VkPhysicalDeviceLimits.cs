/*
 * Mirrors the Vulkan VkPhysicalDeviceLimits record as a 504-byte block in which every field sits
 * at a fixed byte offset. Because the layout is explicit, a value written by native code can be
 * read field by field without marshalling. Unlike the other structs in this document, it has no
 * structure-type tag and no chain pointer, so it is only used as a plain value. Most members are
 * 4-byte ints placed end to end. The gaps in the offsets are padding that puts each 8-byte member
 * on a multiple of 8. Changing any type or offset shifts the match with the native layout.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)504)]
public struct VkPhysicalDeviceLimits
{
    /// <summary>
    /// Offsets 0 through 40 hold eleven consecutive 4-byte counts. Each offset is the previous one
    /// plus 4, for example 0, 4 and 8 for the first three image dimension limits.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
    public int MaxImageDimension1D;

    [System.Runtime.InteropServices.FieldOffsetAttribute(4)]
    public int MaxImageDimension2D;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public int MaxImageDimension3D;

    [System.Runtime.InteropServices.FieldOffsetAttribute(12)]
    public int MaxImageDimensionCube;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public int MaxImageArrayLayers;

    [System.Runtime.InteropServices.FieldOffsetAttribute(20)]
    public int MaxTexelBufferElements;

    [System.Runtime.InteropServices.FieldOffsetAttribute(24)]
    public int MaxUniformBufferRange;

    [System.Runtime.InteropServices.FieldOffsetAttribute(28)]
    public int MaxStorageBufferRange;

    [System.Runtime.InteropServices.FieldOffsetAttribute(32)]
    public int MaxPushConstantsSize;

    [System.Runtime.InteropServices.FieldOffsetAttribute(36)]
    public int MaxMemoryAllocationCount;

    [System.Runtime.InteropServices.FieldOffsetAttribute(40)]
    public int MaxSamplerAllocationCount;

    /// <summary>
    /// Offset 44 is skipped. The int at 40 ends at 44, and this 8-byte value is placed at 48, the
    /// next multiple of 8, so bytes 44 to 47 are padding.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(48)]
    public ByteSize64 BufferImageGranularity;

    [System.Runtime.InteropServices.FieldOffsetAttribute(56)]
    public ByteSize64 SparseAddressSpaceSize;

    /// <summary>
    /// The two 8-byte values fill 48 to 63. From 64 the 4-byte descriptor and shader-stage limits
    /// run without gaps up to the int at 216.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(64)]
    public int MaxBoundDescriptorSets;

    [System.Runtime.InteropServices.FieldOffsetAttribute(68)]
    public int MaxPerStageDescriptorSamplers;

    [System.Runtime.InteropServices.FieldOffsetAttribute(72)]
    public int MaxPerStageDescriptorUniformBuffers;

    [System.Runtime.InteropServices.FieldOffsetAttribute(76)]
    public int MaxPerStageDescriptorStorageBuffers;

    [System.Runtime.InteropServices.FieldOffsetAttribute(80)]
    public int MaxPerStageDescriptorSampledImages;

    [System.Runtime.InteropServices.FieldOffsetAttribute(84)]
    public int MaxPerStageDescriptorStorageImages;

    [System.Runtime.InteropServices.FieldOffsetAttribute(88)]
    public int MaxPerStageDescriptorInputAttachments;

    [System.Runtime.InteropServices.FieldOffsetAttribute(92)]
    public int MaxPerStageResources;

    [System.Runtime.InteropServices.FieldOffsetAttribute(96)]
    public int MaxDescriptorSetSamplers;

    [System.Runtime.InteropServices.FieldOffsetAttribute(100)]
    public int MaxDescriptorSetUniformBuffers;

    [System.Runtime.InteropServices.FieldOffsetAttribute(104)]
    public int MaxDescriptorSetUniformBuffersDynamic;

    [System.Runtime.InteropServices.FieldOffsetAttribute(108)]
    public int MaxDescriptorSetStorageBuffers;

    [System.Runtime.InteropServices.FieldOffsetAttribute(112)]
    public int MaxDescriptorSetStorageBuffersDynamic;

    [System.Runtime.InteropServices.FieldOffsetAttribute(116)]
    public int MaxDescriptorSetSampledImages;

    [System.Runtime.InteropServices.FieldOffsetAttribute(120)]
    public int MaxDescriptorSetStorageImages;

    [System.Runtime.InteropServices.FieldOffsetAttribute(124)]
    public int MaxDescriptorSetInputAttachments;

    [System.Runtime.InteropServices.FieldOffsetAttribute(128)]
    public int MaxVertexInputAttributes;

    [System.Runtime.InteropServices.FieldOffsetAttribute(132)]
    public int MaxVertexInputBindings;

    [System.Runtime.InteropServices.FieldOffsetAttribute(136)]
    public int MaxVertexInputAttributeOffset;

    [System.Runtime.InteropServices.FieldOffsetAttribute(140)]
    public int MaxVertexInputBindingStride;

    [System.Runtime.InteropServices.FieldOffsetAttribute(144)]
    public int MaxVertexOutputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(148)]
    public int MaxTessellationGenerationLevel;

    [System.Runtime.InteropServices.FieldOffsetAttribute(152)]
    public int MaxTessellationPatchSize;

    [System.Runtime.InteropServices.FieldOffsetAttribute(156)]
    public int MaxTessellationControlPerVertexInputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(160)]
    public int MaxTessellationControlPerVertexOutputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(164)]
    public int MaxTessellationControlPerPatchOutputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(168)]
    public int MaxTessellationControlTotalOutputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(172)]
    public int MaxTessellationEvaluationInputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(176)]
    public int MaxTessellationEvaluationOutputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(180)]
    public int MaxGeometryShaderInvocations;

    [System.Runtime.InteropServices.FieldOffsetAttribute(184)]
    public int MaxGeometryInputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(188)]
    public int MaxGeometryOutputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(192)]
    public int MaxGeometryOutputVertices;

    [System.Runtime.InteropServices.FieldOffsetAttribute(196)]
    public int MaxGeometryTotalOutputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(200)]
    public int MaxFragmentInputComponents;

    [System.Runtime.InteropServices.FieldOffsetAttribute(204)]
    public int MaxFragmentOutputAttachments;

    [System.Runtime.InteropServices.FieldOffsetAttribute(208)]
    public int MaxFragmentDualSrcAttachments;

    [System.Runtime.InteropServices.FieldOffsetAttribute(212)]
    public int MaxFragmentCombinedOutputResources;

    [System.Runtime.InteropServices.FieldOffsetAttribute(216)]
    public int MaxComputeSharedMemorySize;

    /// <summary>
    /// This three-component value takes 12 bytes, 220 to 231, which is why the next field starts at
    /// 232 and not at 224.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(220)]
    public uint3 MaxComputeWorkGroupCount;

    [System.Runtime.InteropServices.FieldOffsetAttribute(232)]
    public int MaxComputeWorkGroupInvocations;

    /// <summary>
    /// This uses the same 12-byte layout as the work group count: 236 plus 12 gives 248 for the
    /// following int.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(236)]
    public uint3 MaxComputeWorkGroupSize;

    [System.Runtime.InteropServices.FieldOffsetAttribute(248)]
    public int SubPixelPrecisionBits;

    [System.Runtime.InteropServices.FieldOffsetAttribute(252)]
    public int SubTexelPrecisionBits;

    [System.Runtime.InteropServices.FieldOffsetAttribute(256)]
    public int MipmapPrecisionBits;

    [System.Runtime.InteropServices.FieldOffsetAttribute(260)]
    public int MaxDrawIndexedIndexValue;

    [System.Runtime.InteropServices.FieldOffsetAttribute(264)]
    public int MaxDrawIndirectCount;

    /// <summary>
    /// These two floats sit inside the int run without padding, because a float has the same 4-byte
    /// size and alignment as an int.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(268)]
    public float MaxSamplerLodBias;

    [System.Runtime.InteropServices.FieldOffsetAttribute(272)]
    public float MaxSamplerAnisotropy;

    [System.Runtime.InteropServices.FieldOffsetAttribute(276)]
    public int MaxViewports;

    /// <summary>
    /// This field has two 4-byte components at 280 and 284. The two-float bounds range follows at
    /// 288 to 295.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(280)]
    public uint2 MaxViewportDimensions;

    [System.Runtime.InteropServices.FieldOffsetAttribute(288)]
    public float2 ViewportBoundsRange;

    [System.Runtime.InteropServices.FieldOffsetAttribute(296)]
    public int ViewportSubPixelBits;

    /// <summary>
    /// Offset 300 is skipped. The int at 296 ends at 300, and this pointer-sized value starts at
    /// 304, a multiple of 8. The offsets are fixed, so the slot up to 312 is reserved whether nuint
    /// is 4 or 8 bytes.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(304)]
    public nuint MinMemoryMapAlignment;

    [System.Runtime.InteropServices.FieldOffsetAttribute(312)]
    public ByteSize64 MinTexelBufferOffsetAlignment;

    [System.Runtime.InteropServices.FieldOffsetAttribute(320)]
    public ByteSize64 MinUniformBufferOffsetAlignment;

    [System.Runtime.InteropServices.FieldOffsetAttribute(328)]
    public ByteSize64 MinStorageBufferOffsetAlignment;

    /// <summary>
    /// These texel offsets are signed ints, so the minimum values can hold negative numbers.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(336)]
    public int MinTexelOffset;

    [System.Runtime.InteropServices.FieldOffsetAttribute(340)]
    public int MaxTexelOffset;

    [System.Runtime.InteropServices.FieldOffsetAttribute(344)]
    public int MinTexelGatherOffset;

    [System.Runtime.InteropServices.FieldOffsetAttribute(348)]
    public int MaxTexelGatherOffset;

    [System.Runtime.InteropServices.FieldOffsetAttribute(352)]
    public float MinInterpolationOffset;

    [System.Runtime.InteropServices.FieldOffsetAttribute(356)]
    public float MaxInterpolationOffset;

    [System.Runtime.InteropServices.FieldOffsetAttribute(360)]
    public int SubPixelInterpolationOffsetBits;

    [System.Runtime.InteropServices.FieldOffsetAttribute(364)]
    public int MaxFramebufferWidth;

    [System.Runtime.InteropServices.FieldOffsetAttribute(368)]
    public int MaxFramebufferHeight;

    [System.Runtime.InteropServices.FieldOffsetAttribute(372)]
    public int MaxFramebufferLayers;

    /// <summary>
    /// Each sample-count field is a 4-byte bitmask. There are nine of them between 376 and 412, and
    /// the int MaxColorAttachments at 392 sits between the two groups.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(376)]
    public VkSampleCountFlags FramebufferColorSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(380)]
    public VkSampleCountFlags FramebufferDepthSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(384)]
    public VkSampleCountFlags FramebufferStencilSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(388)]
    public VkSampleCountFlags FramebufferNoAttachmentsSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(392)]
    public int MaxColorAttachments;

    [System.Runtime.InteropServices.FieldOffsetAttribute(396)]
    public VkSampleCountFlags SampledImageColorSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(400)]
    public VkSampleCountFlags SampledImageIntegerSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(404)]
    public VkSampleCountFlags SampledImageDepthSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(408)]
    public VkSampleCountFlags SampledImageStencilSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(412)]
    public VkSampleCountFlags StorageImageSampleCounts;

    [System.Runtime.InteropServices.FieldOffsetAttribute(416)]
    public int MaxSampleMaskWords;

    /// <summary>
    /// This 4-byte boolean fills a full int slot, so the float at 424 follows it directly.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(420)]
    public Bool32 TimestampComputeAndGraphics;

    [System.Runtime.InteropServices.FieldOffsetAttribute(424)]
    public float TimestampPeriod;

    [System.Runtime.InteropServices.FieldOffsetAttribute(428)]
    public int MaxClipDistances;

    [System.Runtime.InteropServices.FieldOffsetAttribute(432)]
    public int MaxCullDistances;

    [System.Runtime.InteropServices.FieldOffsetAttribute(436)]
    public int MaxCombinedClipAndCullDistances;

    [System.Runtime.InteropServices.FieldOffsetAttribute(440)]
    public int DiscreteQueuePriorities;

    /// <summary>
    /// Each two-float range takes 8 bytes: 444 to 451 and 452 to 459. The two granularity floats
    /// follow at 460 and 464.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(444)]
    public float2 PointSizeRange;

    [System.Runtime.InteropServices.FieldOffsetAttribute(452)]
    public float2 LineWidthRange;

    [System.Runtime.InteropServices.FieldOffsetAttribute(460)]
    public float PointSizeGranularity;

    [System.Runtime.InteropServices.FieldOffsetAttribute(464)]
    public float LineWidthGranularity;

    [System.Runtime.InteropServices.FieldOffsetAttribute(468)]
    public Bool32 StrictLines;

    [System.Runtime.InteropServices.FieldOffsetAttribute(472)]
    public Bool32 StandardSampleLocations;

    /// <summary>
    /// Offset 476 is skipped. The Bool32 at 472 ends at 476, and this 8-byte value is placed at
    /// 480, the next multiple of 8.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(480)]
    public ByteSize64 OptimalBufferCopyOffsetAlignment;

    [System.Runtime.InteropServices.FieldOffsetAttribute(488)]
    public ByteSize64 OptimalBufferCopyRowPitchAlignment;

    /// <summary>
    /// The last field spans 496 to 503, and 496 plus 8 equals the declared Size of 504, so there is
    /// no trailing padding.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(496)]
    public ByteSize64 NonCoherentAtomSize;

    /// <summary>
    /// Assigning default to this zeroes all 504 bytes at once, so new VkPhysicalDeviceLimits() and
    /// default(VkPhysicalDeviceLimits) give the same all-zero value.
    /// </summary>
    public VkPhysicalDeviceLimits()
    {
        this = default;
    }
}

/*
 * Declares int- and ulong-backed C# enums carrying Vulkan enumeration values for physical devices,
 * pipelines, presentation, queries, queues, rendering, resolves and samplers. Types marked [Flags]
 * (the attribute comes from System, imported here) are bit masks combined with | and tested with
 * &, while the rest name single choices compared with ==. Many members are aliases that share a
 * value with another member, so Enum.ToString or Enum.GetName on such a value may return either
 * name, and one switch cannot list both as case labels. The 0x7FFFFFFF members equal int.MaxValue
 * and name no real option.
 */
using System;

namespace Ellatix.VulkanApi;

/// <summary>
/// Only the zero value carries the ARM suffix; the two non-zero members sit at 1000629000 and
/// 1000629001, far from 0, so they cannot serve as small array indices.
/// </summary>
public enum VkPhysicalDeviceDataGraphProcessingEngineTypeARM
{
    DefaultARM = 0,
    NeuralQCOM = 1000629000,
    ComputeQCOM = 1000629001,
    /// <summary>
    /// 0x7FFFFFFF is 2147483647, the largest value an int-backed enum holds; it names no engine
    /// type.
    /// </summary>
    MaxEnumARM = 0x7FFFFFFF
}

/// <summary>
/// Values run 0 to 4 with no gaps, so apart from the sentinel a value v is named here exactly when
/// 0 &lt;= v &lt;= 4.
/// </summary>
public enum VkPhysicalDeviceLayeredApiKHR
{
    VulkanKHR = 0,
    D3D12KHR = 1,
    MetalKHR = 2,
    OpenglKHR = 3,
    OpenglesKHR = 4,
    MaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkPhysicalDeviceSchedulingControlsFlagsARM : ulong
{
    None = 0,
    ShaderCoreCountARM = 1U << 0,
    DispatchParametersARM = 1U << 1
}

/// <summary>
/// Not a flags type: a device reports one of these values, and Cpu = 4 is a distinct choice rather
/// than bit 2.
/// </summary>
public enum VkPhysicalDeviceType
{
    Other = 0,
    IntegratedGpu = 1,
    DiscreteGpu = 2,
    VirtualGpu = 3,
    Cpu = 4,
    MaxEnum = 0x7FFFFFFF
}

public enum VkPipelineBindPoint
{
    Graphics = 0,
    Compute = 1,
    ExecutionGraphAMDX = 1000134000,
    RayTracingKHR = 1000165000,
    SubpassShadingHUAWEI = 1000369003,
    DataGraphARM = 1000507000,
    /// <summary>
    /// RayTracingNV repeats RayTracingKHR's 1000165000, so the two compare equal and cannot both
    /// appear as case labels in one switch.
    /// </summary>
    RayTracingNV = 1000165000,
    MaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineCacheCreateFlags
{
    None = 0,
    /// <summary>
    /// Bits 1 and 2 have no name here; a mask of 1 &lt;&lt; 1 casts to this type but ToString
    /// prints it as the number 2.
    /// </summary>
    ExternallySynchronizedBit = 1 << 0,
    InternallySynchronizedMergeBitKHR = 1 << 3,
    /// <summary>
    /// Alias of ExternallySynchronizedBit; both are bit 0, value 1.
    /// </summary>
    ExternallySynchronizedBitEXT = 1 << 0,
    /// <summary>
    /// As a mask 0x7FFFFFFF sets bits 0 to 30 together, so HasFlag(FlagBitsMaxEnum) is true only
    /// when all 31 of those bits are set.
    /// </summary>
    FlagBitsMaxEnum = 0x7FFFFFFF
}

public enum VkPipelineCacheHeaderVersion
{
    /// <summary>
    /// No member is 0, so default(VkPipelineCacheHeaderVersion) holds an unnamed value; One = 1 is
    /// the lowest named one.
    /// </summary>
    One = 1,
    /// <summary>
    /// Same number as VkPhysicalDeviceDataGraphProcessingEngineTypeARM.NeuralQCOM, but the two
    /// types are distinct and need an explicit cast to convert.
    /// </summary>
    DataGraphQCOM = 1000629000,
    MaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineColorBlendStateCreateFlags
{
    None = 0,
    RasterizationOrderAttachmentAccessBitEXT = 1 << 0,
    /// <summary>
    /// Both members are bit 0; the type names no other bit.
    /// </summary>
    RasterizationOrderAttachmentAccessBitARM = 1 << 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineCompilerControlFlagsAMD
{
    None = 0,
    /// <summary>
    /// Defines no bits at all, so None is the only named mask below the sentinel.
    /// </summary>
    FlagBitsMaxEnumAMD = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineCreateFlags
{
    None = 0,
    DisableOptimizationBit = 1 << 0,
    AllowDerivativesBit = 1 << 1,
    DerivativeBit = 1 << 2,
    DispatchBaseBit = 1 << 4,
    ViewIndexFromDeviceIndexBit = 1 << 3,
    FailOnPipelineCompileRequiredBit = 1 << 8,
    EarlyReturnOnFailureBit = 1 << 9,
    NoProtectedAccessBit = 1 << 27,
    ProtectedAccessOnlyBit = 1 << 30,
    RayTracingNoNullAnyHitShadersBitKHR = 1 << 14,
    RayTracingNoNullClosestHitShadersBitKHR = 1 << 15,
    RayTracingNoNullMissShadersBitKHR = 1 << 16,
    RayTracingNoNullIntersectionShadersBitKHR = 1 << 17,
    RayTracingSkipTrianglesBitKHR = 1 << 12,
    RayTracingSkipAabbsBitKHR = 1 << 13,
    RayTracingShaderGroupHandleCaptureReplayBitKHR = 1 << 19,
    DeferCompileBitNV = 1 << 5,
    RenderingFragmentDensityMapAttachmentBitEXT = 1 << 22,
    RenderingFragmentShadingRateAttachmentBitKHR = 1 << 21,
    CaptureStatisticsBitKHR = 1 << 6,
    CaptureInternalRepresentationsBitKHR = 1 << 7,
    IndirectBindableBitNV = 1 << 18,
    LibraryBitKHR = 1 << 11,
    DescriptorBufferBitEXT = 1 << 29,
    RetainLinkTimeOptimizationInfoBitEXT = 1 << 23,
    LinkTimeOptimizationBitEXT = 1 << 10,
    RayTracingAllowMotionBitNV = 1 << 20,
    ColorAttachmentFeedbackLoopBitEXT = 1 << 25,
    DepthStencilAttachmentFeedbackLoopBitEXT = 1 << 26,
    RayTracingDisplacementMicromapBitNV = 1 << 28,
    RayTracingOpacityMicromapBitKHR = 1 << 24,
    /// <summary>
    /// DispatchBase, DispatchBaseBitKHR and DispatchBaseKHR all alias DispatchBaseBit, value 16.
    /// </summary>
    DispatchBase = 1 << 4,
    ViewIndexFromDeviceIndexBitKHR = 1 << 3,
    DispatchBaseBitKHR = 1 << 4,
    DispatchBaseKHR = 1 << 4,
    FailOnPipelineCompileRequiredBitEXT = 1 << 8,
    EarlyReturnOnFailureBitEXT = 1 << 9,
    RayTracingOpacityMicromapBitEXT = 1 << 24,
    NoProtectedAccessBitEXT = 1 << 27,
    ProtectedAccessOnlyBitEXT = 1 << 30,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineCreateFlags2 : ulong
{
    None = 0,
    DisableOptimizationBit = 1U << 0,
    AllowDerivativesBit = 1U << 1,
    DerivativeBit = 1U << 2,
    ViewIndexFromDeviceIndexBit = 1U << 3,
    DispatchBaseBit = 1U << 4,
    FailOnPipelineCompileRequiredBit = 1U << 8,
    EarlyReturnOnFailureBit = 1U << 9,
    NoProtectedAccessBit = 1U << 27,
    ProtectedAccessOnlyBit = 1U << 30,
    /// <summary>
    /// 1UL &lt;&lt; 32 = 4294967296, the first bit that does not fit in 32 bits.
    /// </summary>
    ExecutionGraphBitAMDX = 1UL << 32,
    DescriptorHeapBitEXT = 1UL << 36,
    RayTracingSkipBuiltInPrimitivesBitKHR = 1U << 12,
    RayTracingOpacityMicromapBitEXT = 1U << 24,
    RayTracingAllowSpheresAndLinearSweptSpheresBitNV = 1UL << 33,
    EnableLegacyDitheringBitEXT = 1UL << 34,
    DisableOptimizationBitKHR = 1U << 0,
    AllowDerivativesBitKHR = 1U << 1,
    DerivativeBitKHR = 1U << 2,
    ViewIndexFromDeviceIndexBitKHR = 1U << 3,
    DispatchBaseBitKHR = 1U << 4,
    DeferCompileBitNV = 1U << 5,
    CaptureStatisticsBitKHR = 1U << 6,
    CaptureInternalRepresentationsBitKHR = 1U << 7,
    FailOnPipelineCompileRequiredBitKHR = 1U << 8,
    EarlyReturnOnFailureBitKHR = 1U << 9,
    LinkTimeOptimizationBitEXT = 1U << 10,
    RetainLinkTimeOptimizationInfoBitEXT = 1U << 23,
    LibraryBitKHR = 1U << 11,
    RayTracingSkipTrianglesBitKHR = 1U << 12,
    RayTracingSkipAabbsBitKHR = 1U << 13,
    RayTracingNoNullAnyHitShadersBitKHR = 1U << 14,
    RayTracingNoNullClosestHitShadersBitKHR = 1U << 15,
    RayTracingNoNullMissShadersBitKHR = 1U << 16,
    RayTracingNoNullIntersectionShadersBitKHR = 1U << 17,
    RayTracingShaderGroupHandleCaptureReplayBitKHR = 1U << 19,
    IndirectBindableBitNV = 1U << 18,
    RayTracingAllowMotionBitNV = 1U << 20,
    RenderingFragmentShadingRateAttachmentBitKHR = 1U << 21,
    RenderingFragmentDensityMapAttachmentBitEXT = 1U << 22,
    ColorAttachmentFeedbackLoopBitEXT = 1U << 25,
    DepthStencilAttachmentFeedbackLoopBitEXT = 1U << 26,
    NoProtectedAccessBitEXT = 1U << 27,
    ProtectedAccessOnlyBitEXT = 1U << 30,
    RayTracingDisplacementMicromapBitNV = 1U << 28,
    DescriptorBufferBitEXT = 1U << 29,
    DisallowOpacityMicromapBitARM = 1UL << 37,
    InstrumentShadersBitARM = 1UL << 39,
    /// <summary>
    /// 1U &lt;&lt; 31 = 2147483648 stays positive because 1U is unsigned; the int-backed
    /// VkPipelineCreateFlags names no bit 31.
    /// </summary>
    CaptureDataBitKHR = 1U << 31,
    IndirectBindableBitEXT = 1UL << 38,
    PerLayerFragmentDensityBitVALVE = 1UL << 40,
    RayTracingOpacityMicromapBitKHR = 1U << 24,
    OpacityMicromapDisallowMixedSpecialIndexBitKHR = 1UL << 41,
    /// <summary>
    /// The leading underscore is needed because a C# identifier cannot begin with a digit; bit 43
    /// is used here while bits 35 and 42 carry no name.
    /// </summary>
    _64BitIndexingBitEXT = 1UL << 43
}

[Flags]
public enum VkPipelineCreationFeedbackFlags
{
    None = 0,
    ValidBit = 1 << 0,
    ApplicationPipelineCacheHitBit = 1 << 1,
    BasePipelineAccelerationBit = 1 << 2,
    ValidBitEXT = 1 << 0,
    ApplicationPipelineCacheHitBitEXT = 1 << 1,
    BasePipelineAccelerationBitEXT = 1 << 2,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineDepthStencilStateCreateFlags
{
    None = 0,
    RasterizationOrderAttachmentDepthAccessBitEXT = 1 << 0,
    RasterizationOrderAttachmentStencilAccessBitEXT = 1 << 1,
    RasterizationOrderAttachmentDepthAccessBitARM = 1 << 0,
    RasterizationOrderAttachmentStencilAccessBitARM = 1 << 1,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

/// <summary>
/// Plain selector, not flags: four formats numbered 0 to 3.
/// </summary>
public enum VkPipelineExecutableStatisticFormatKHR
{
    Bool32KHR = 0,
    Int64KHR = 1,
    UInt64KHR = 2,
    Float64KHR = 3,
    MaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineLayoutCreateFlags
{
    None = 0,
    /// <summary>
    /// Bit 0 carries no name; IndependentSetsBitEXT is 2 and NoTaskShaderBitKHR is 4.
    /// </summary>
    IndependentSetsBitEXT = 1 << 1,
    NoTaskShaderBitKHR = 1 << 2,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

public enum VkPipelineRobustnessBufferBehavior
{
    /// <summary>
    /// Values 0 to 3 are each named twice, with and without EXT, so ToString on these values may
    /// return either spelling.
    /// </summary>
    DeviceDefault = 0,
    Disabled = 1,
    RobustBufferAccess = 2,
    RobustBufferAccess2 = 3,
    DeviceDefaultEXT = 0,
    DisabledEXT = 1,
    RobustBufferAccessEXT = 2,
    RobustBufferAccess2EXT = 3,
    MaxEnum = 0x7FFFFFFF
}

public enum VkPipelineRobustnessImageBehavior
{
    /// <summary>
    /// Same 0 to 3 layout and EXT aliases as the buffer behavior enum; the two types are separate
    /// and need a cast to convert.
    /// </summary>
    DeviceDefault = 0,
    Disabled = 1,
    RobustImageAccess = 2,
    RobustImageAccess2 = 3,
    DeviceDefaultEXT = 0,
    DisabledEXT = 1,
    RobustImageAccessEXT = 2,
    RobustImageAccess2EXT = 3,
    MaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineShaderStageCreateFlags
{
    None = 0,
    AllowVaryingSubgroupSizeBit = 1 << 0,
    RequireFullSubgroupsBit = 1 << 1,
    AllowVaryingSubgroupSizeBitEXT = 1 << 0,
    RequireFullSubgroupsBitEXT = 1 << 1,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkPipelineStageFlags2 : ulong
{
    None = 0,
    TopOfPipeBit = 1U << 0,
    DrawIndirectBit = 1U << 1,
    VertexInputBit = 1U << 2,
    VertexShaderBit = 1U << 3,
    TessellationControlShaderBit = 1U << 4,
    TessellationEvaluationShaderBit = 1U << 5,
    GeometryShaderBit = 1U << 6,
    FragmentShaderBit = 1U << 7,
    EarlyFragmentTestsBit = 1U << 8,
    LateFragmentTestsBit = 1U << 9,
    ColorAttachmentOutputBit = 1U << 10,
    ComputeShaderBit = 1U << 11,
    AllTransferBit = 1U << 12,
    TransferBit = 1U << 12,
    BottomOfPipeBit = 1U << 13,
    HostBit = 1U << 14,
    AllGraphicsBit = 1U << 15,
    AllCommandsBit = 1U << 16,
    CopyBit = 1UL << 32,
    ResolveBit = 1UL << 33,
    BlitBit = 1UL << 34,
    ClearBit = 1UL << 35,
    IndexInputBit = 1UL << 36,
    VertexAttributeInputBit = 1UL << 37,
    PreRasterizationShadersBit = 1UL << 38,
    /// <summary>
    /// The video bits 26 and 27 are listed after the 1UL bits but still fit in a uint shift.
    /// </summary>
    VideoDecodeBitKHR = 1U << 26,
    VideoEncodeBitKHR = 1U << 27,
    NoneKHR = 0,
    TopOfPipeBitKHR = 1U << 0,
    DrawIndirectBitKHR = 1U << 1,
    VertexInputBitKHR = 1U << 2,
    VertexShaderBitKHR = 1U << 3,
    TessellationControlShaderBitKHR = 1U << 4,
    TessellationEvaluationShaderBitKHR = 1U << 5,
    GeometryShaderBitKHR = 1U << 6,
    FragmentShaderBitKHR = 1U << 7,
    EarlyFragmentTestsBitKHR = 1U << 8,
    LateFragmentTestsBitKHR = 1U << 9,
    ColorAttachmentOutputBitKHR = 1U << 10,
    ComputeShaderBitKHR = 1U << 11,
    AllTransferBitKHR = 1U << 12,
    TransferBitKHR = 1U << 12,
    BottomOfPipeBitKHR = 1U << 13,
    HostBitKHR = 1U << 14,
    AllGraphicsBitKHR = 1U << 15,
    AllCommandsBitKHR = 1U << 16,
    CopyBitKHR = 1UL << 32,
    ResolveBitKHR = 1UL << 33,
    BlitBitKHR = 1UL << 34,
    ClearBitKHR = 1UL << 35,
    IndexInputBitKHR = 1UL << 36,
    VertexAttributeInputBitKHR = 1UL << 37,
    PreRasterizationShadersBitKHR = 1UL << 38,
    TransformFeedbackBitEXT = 1U << 24,
    ConditionalRenderingBitEXT = 1U << 18,
    CommandPreprocessBitNV = 1U << 17,
    CommandPreprocessBitEXT = 1U << 17,
    FragmentShadingRateAttachmentBitKHR = 1U << 22,
    /// <summary>
    /// Shares bit 22 (4194304) with FragmentShadingRateAttachmentBitKHR, so masks built from either
    /// name are identical.
    /// </summary>
    ShadingRateImageBitNV = 1U << 22,
    AccelerationStructureBuildBitKHR = 1U << 25,
    RayTracingShaderBitKHR = 1U << 21,
    /// <summary>
    /// Vendor names pair up on shared bits throughout: 21 for ray tracing, 25 for acceleration
    /// structure builds, 19 and 20 for task and mesh shaders.
    /// </summary>
    RayTracingShaderBitNV = 1U << 21,
    AccelerationStructureBuildBitNV = 1U << 25,
    FragmentDensityProcessBitEXT = 1U << 23,
    TaskShaderBitNV = 1U << 19,
    MeshShaderBitNV = 1U << 20,
    TaskShaderBitEXT = 1U << 19,
    MeshShaderBitEXT = 1U << 20,
    SubpassShaderBitHUAWEI = 1UL << 39,
    /// <summary>
    /// Both HUAWEI subpass names are bit 39.
    /// </summary>
    SubpassShadingBitHUAWEI = 1UL << 39,
    InvocationMaskBitHUAWEI = 1UL << 40,
    AccelerationStructureCopyBitKHR = 1U << 28,
    MicromapBuildBitEXT = 1U << 30,
    ClusterCullingShaderBitHUAWEI = 1UL << 41,
    OpticalFlowBitNV = 1U << 29,
    ConvertCooperativeVectorMatrixBitNV = 1UL << 44,
    DataGraphBitARM = 1UL << 42,
    /// <summary>
    /// The highest named bit, 1UL &lt;&lt; 46 = 70368744177664, is declared before bit 45; bits 31,
    /// 43 and 47 upward have no name in this enum.
    /// </summary>
    CopyIndirectBitKHR = 1UL << 46,
    MemoryDecompressionBitEXT = 1UL << 45
}

public enum VkPointClippingBehavior
{
    AllClipPlanes = 0,
    UserClipPlanesOnly = 1,
    AllClipPlanesKHR = 0,
    UserClipPlanesOnlyKHR = 1,
    MaxEnum = 0x7FFFFFFF
}

public enum VkPolygonMode
{
    Fill = 0,
    Line = 1,
    Point = 2,
    /// <summary>
    /// FillRectangleNV is a single large value rather than the next number after Point, so a range
    /// check such as v &lt;= 2 rejects it.
    /// </summary>
    FillRectangleNV = 1000153000,
    MaxEnum = 0x7FFFFFFF,
    /// <summary>
    /// Uppercase LINE duplicates Line = 1; C# names are case-sensitive, so both compile and
    /// Enum.Parse accepts either spelling.
    /// </summary>
    LINE = 1,
}

[Flags]
public enum VkPresentGravityFlagsKHR
{
    None = 0,
    MinBitKHR = 1 << 0,
    MaxBitKHR = 1 << 1,
    CenteredBitKHR = 1 << 2,
    MinBitEXT = 1 << 0,
    MaxBitEXT = 1 << 1,
    CenteredBitEXT = 1 << 2,
    FlagBitsMaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkPresentScalingFlagsKHR
{
    None = 0,
    OneToOneBitKHR = 1 << 0,
    AspectRatioStretchBitKHR = 1 << 1,
    StretchBitKHR = 1 << 2,
    OneToOneBitEXT = 1 << 0,
    AspectRatioStretchBitEXT = 1 << 1,
    StretchBitEXT = 1 << 2,
    FlagBitsMaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkPresentStageFlagsEXT
{
    None = 0,
    QueueOperationsEndBitEXT = 1 << 0,
    RequestDequeuedBitEXT = 1 << 1,
    ImageFirstPixelOutBitEXT = 1 << 2,
    ImageFirstPixelVisibleBitEXT = 1 << 3,
    FlagBitsMaxEnumEXT = 0x7FFFFFFF
}

[Flags]
public enum VkPresentTimingInfoFlagsEXT
{
    None = 0,
    PresentAtRelativeTimeBitEXT = 1 << 0,
    PresentAtNearestRefreshCycleBitEXT = 1 << 1,
    FlagBitsMaxEnumEXT = 0x7FFFFFFF
}

public enum VkProvokingVertexModeEXT
{
    FirstVertexEXT = 0,
    LastVertexEXT = 1,
    MaxEnumEXT = 0x7FFFFFFF,
    /// <summary>
    /// FirstVertex aliases FirstVertexEXT = 0; LastVertexEXT has no unsuffixed twin.
    /// </summary>
    FirstVertex = 0,
}

[Flags]
public enum VkQueryControlFlags
{
    None = 0,
    PreciseBit = 1 << 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkQueryPoolCreateFlags
{
    None = 0,
    /// <summary>
    /// Only bit 0 is named; the sentinel below carries the unsuffixed name.
    /// </summary>
    ResetBitKHR = 1 << 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

public enum VkQueryPoolSamplingModeINTEL
{
    /// <summary>
    /// The single mode is 0, so default(VkQueryPoolSamplingModeINTEL) is ManualINTEL.
    /// </summary>
    ManualINTEL = 0,
    MaxEnumINTEL = 0x7FFFFFFF
}

[Flags]
public enum VkQueryResultFlags
{
    None = 0,
    /// <summary>
    /// The underscore lets the name start with a digit; this is bit 0, value 1, and _64Bit |
    /// WaitBit = 3.
    /// </summary>
    _64Bit = 1 << 0,
    WaitBit = 1 << 1,
    WithAvailabilityBit = 1 << 2,
    PartialBit = 1 << 3,
    WithStatusBitKHR = 1 << 4,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

public enum VkQueryResultStatusKHR
{
    /// <summary>
    /// Signed values: ErrorKHR = -1 and InsufficientBitstreamBufferRangeKHR = -1000299000 are
    /// negative, NotReadyKHR is 0 and therefore also the default, and CompleteKHR is 1.
    /// </summary>
    ErrorKHR = -1,
    NotReadyKHR = 0,
    CompleteKHR = 1,
    InsufficientBitstreamBufferRangeKHR = -1000299000,
    MaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkQueueFlags
{
    None = 0,
    /// <summary>
    /// Bits 7 and 9 are unnamed; GraphicsBit | ComputeBit | TransferBit = 1 | 2 | 4 = 7.
    /// </summary>
    GraphicsBit = 1 << 0,
    ComputeBit = 1 << 1,
    TransferBit = 1 << 2,
    SparseBindingBit = 1 << 3,
    ProtectedBit = 1 << 4,
    VideoDecodeBitKHR = 1 << 5,
    VideoEncodeBitKHR = 1 << 6,
    OpticalFlowBitNV = 1 << 8,
    DataGraphBitARM = 1 << 10,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

public enum VkQueueGlobalPriority
{
    Low = 128,
    Medium = 256,
    High = 512,
    Realtime = 1024,
    LowEXT = 128,
    MediumEXT = 256,
    HighEXT = 512,
    RealtimeEXT = 1024,
    LowKHR = 128,
    MediumKHR = 256,
    HighKHR = 512,
    RealtimeKHR = 1024,
    MaxEnum = 0x7FFFFFFF
}

public enum VkRasterizationOrderAMD
{
    StrictAMD = 0,
    RelaxedAMD = 1,
    MaxEnumAMD = 0x7FFFFFFF
}

public enum VkRayTracingInvocationReorderModeEXT
{
    /// <summary>
    /// The NV names alias the EXT values 0 and 1.
    /// </summary>
    NoneEXT = 0,
    ReorderEXT = 1,
    NoneNV = 0,
    ReorderNV = 1,
    MaxEnumEXT = 0x7FFFFFFF
}

public enum VkRayTracingLssIndexingModeNV
{
    ListNV = 0,
    SuccessiveNV = 1,
    MaxEnumNV = 0x7FFFFFFF
}

public enum VkRayTracingLssPrimitiveEndCapsModeNV
{
    NoneNV = 0,
    ChainedNV = 1,
    MaxEnumNV = 0x7FFFFFFF
}

public enum VkRayTracingShaderGroupTypeKHR
{
    /// <summary>
    /// The NV group types alias the KHR values 0 to 2 and compare equal to them.
    /// </summary>
    GeneralKHR = 0,
    TrianglesHitGroupKHR = 1,
    ProceduralHitGroupKHR = 2,
    GeneralNV = 0,
    TrianglesHitGroupNV = 1,
    ProceduralHitGroupNV = 2,
    MaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkRenderPassCreateFlags
{
    None = 0,
    /// <summary>
    /// Bit 0 is unnamed; the named bits are 2 and 4.
    /// </summary>
    TransformBitQCOM = 1 << 1,
    PerLayerFragmentDensityBitVALVE = 1 << 2,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkRenderingAttachmentFlagsKHR
{
    None = 0,
    InputAttachmentFeedbackBitKHR = 1 << 0,
    ResolveSkipTransferFunctionBitKHR = 1 << 1,
    ResolveEnableTransferFunctionBitKHR = 1 << 2,
    FlagBitsMaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkRenderingFlags
{
    /// <summary>
    /// Bits 0 to 8 are named; the KHR and EXT members at the end alias bits 0, 1, 2 and 4, and
    /// SuspendingBit | ResumingBit = 6.
    /// </summary>
    None = 0,
    ContentsSecondaryCommandBuffersBit = 1 << 0,
    SuspendingBit = 1 << 1,
    ResumingBit = 1 << 2,
    EnableLegacyDitheringBitEXT = 1 << 3,
    ContentsInlineBitKHR = 1 << 4,
    PerLayerFragmentDensityBitVALVE = 1 << 5,
    FragmentRegionBitEXT = 1 << 6,
    CustomResolveBitEXT = 1 << 7,
    LocalReadConcurrentAccessControlBitKHR = 1 << 8,
    ContentsSecondaryCommandBuffersBitKHR = 1 << 0,
    SuspendingBitKHR = 1 << 1,
    ResumingBitKHR = 1 << 2,
    ContentsInlineBitEXT = 1 << 4,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

[Flags]
public enum VkResolveImageFlagsKHR
{
    None = 0,
    SkipTransferFunctionBitKHR = 1 << 0,
    EnableTransferFunctionBitKHR = 1 << 1,
    FlagBitsMaxEnumKHR = 0x7FFFFFFF
}

[Flags]
public enum VkResolveModeFlags
{
    None = 0,
    SampleZeroBit = 1 << 0,
    AverageBit = 1 << 1,
    MinBit = 1 << 2,
    MaxBit = 1 << 3,
    ExternalFormatDownsampleBitANDROID = 1 << 4,
    CustomBitEXT = 1 << 5,
    NoneKHR = 0,
    SampleZeroBitKHR = 1 << 0,
    AverageBitKHR = 1 << 1,
    MinBitKHR = 1 << 2,
    MaxBitKHR = 1 << 3,
    /// <summary>
    /// Aliases bit 4 even though its name lacks "Bit".
    /// </summary>
    ExternalFormatDownsampleANDROID = 1 << 4,
    FlagBitsMaxEnum = 0x7FFFFFFF,
    /// <summary>
    /// Max = 8 equals MaxBit (1 &lt;&lt; 3), a resolve mode, not the 0x7FFFFFFF FlagBitsMaxEnum
    /// sentinel above it.
    /// </summary>
    Max = 8,
}

public enum VkSamplerAddressMode
{
    /// <summary>
    /// Five modes 0 to 4; MirrorClampToEdgeKHR aliases 4.
    /// </summary>
    Repeat = 0,
    MirroredRepeat = 1,
    ClampToEdge = 2,
    ClampToBorder = 3,
    MirrorClampToEdge = 4,
    MirrorClampToEdgeKHR = 4,
    MaxEnum = 0x7FFFFFFF,
    /// <summary>
    /// CLAMP_TO_EDGE and REPEAT are uppercase aliases of ClampToEdge (2) and Repeat (0).
    /// </summary>
    CLAMP_TO_EDGE = 2,
    REPEAT = 0,
}

[Flags]
public enum VkSamplerCreateFlags
{
    None = 0,
    /// <summary>
    /// Bits 0 to 4 are all named, though bit 3 is declared before bit 2.
    /// </summary>
    SubsampledBitEXT = 1 << 0,
    SubsampledCoarseReconstructionBitEXT = 1 << 1,
    DescriptorBufferCaptureReplayBitEXT = 1 << 3,
    NonSeamlessCubeMapBitEXT = 1 << 2,
    ImageProcessingBitQCOM = 1 << 4,
    FlagBitsMaxEnum = 0x7FFFFFFF
}

public enum VkSamplerMipmapMode
{
    Nearest = 0,
    Linear = 1,
    MaxEnum = 0x7FFFFFFF,
    /// <summary>
    /// Uppercase aliases LINEAR = 1 and NEAREST = 0.
    /// </summary>
    LINEAR = 1,
    NEAREST = 0,
}

public enum VkSamplerReductionMode
{
    WeightedAverage = 0,
    Min = 1,
    Max = 2,
    /// <summary>
    /// Sits at 1000521000, outside the 0 to 2 range of the other reduction modes.
    /// </summary>
    WeightedAverageRangeclampQCOM = 1000521000,
    WeightedAverageEXT = 0,
    MinEXT = 1,
    MaxEXT = 2,
    MaxEnum = 0x7FFFFFFF
}

public enum VkSamplerYCbCrModelConversion
{
    /// <summary>
    /// Models 0 to 4, each with a KHR alias.
    /// </summary>
    RGBIdentity = 0,
    YCbCrIdentity = 1,
    YCbCr709 = 2,
    YCbCr601 = 3,
    YCbCr2020 = 4,
    RGBIdentityKHR = 0,
    YCbCrIdentityKHR = 1,
    YCbCr709KHR = 2,
    YCbCr601KHR = 3,
    YCbCr2020KHR = 4,
    MaxEnum = 0x7FFFFFFF
}

public enum VkSamplerYCbCrRange
{
    /// <summary>
    /// ItuFull = 0 is the default; each value has a KHR alias.
    /// </summary>
    ItuFull = 0,
    ItuNarrow = 1,
    ItuFullKHR = 0,
    ItuNarrowKHR = 1,
    MaxEnum = 0x7FFFFFFF
}

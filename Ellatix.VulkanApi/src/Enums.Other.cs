/*
 * Defines Vulkan enumerations, mostly for subpasses, surfaces, swapchains, tensors, validation and
 * video coding, together with the VkTransformMatrixKHR struct. Each enum fixes its underlying
 * type, int for most and ulong for the tensor masks, so a member casts to and from that integer
 * with its bits unchanged. Members of [Flags] enums are single bits meant to be OR-combined into
 * masks, while the other enums hold mutually exclusive choices. Many members are aliases that
 * share a value with another member, so comparisons treat them as equal and ToString on such a
 * value may print either name. Nothing here holds state or runs code.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>
/// Each named member except None and FlagBitsMaxEnum is one bit, so VoteBit | BallotBit is 0x2 |
/// 0x8 = 0xA and is tested with (mask &amp; BallotBit) != 0. The members are not listed in bit
/// order: the partitioned members further down supply 0x100, between QuadBit 0x80 and RotateBit
/// 0x200.
/// </summary>
[Flags]
public enum VkSubgroupFeatureFlags : int
{
    None = 0,
    BasicBit = 0x0000_0001,
    VoteBit = 0x0000_0002,
    ArithmeticBit = 0x0000_0004,
    BallotBit = 0x0000_0008,
    ShuffleBit = 0x0000_0010,
    ShuffleRelativeBit = 0x0000_0020,
    ClusteredBit = 0x0000_0040,
    QuadBit = 0x0000_0080,
    RotateBit = 0x0000_0200,
    RotateClusteredBit = 0x0000_0400,
    /// <summary>
    /// PartitionedBitEXT and PartitionedBitNV share 0x100, so a mask with either one set passes a
    /// test for both.
    /// </summary>
    PartitionedBitEXT = 0x0000_0100,
    PartitionedBitNV = 0x0000_0100,
    /// <summary>
    /// The KHR rotate names alias RotateBit and RotateClusteredBit; using the suffixed or
    /// unsuffixed name stores the same value.
    /// </summary>
    RotateBitKHR = 0x0000_0200,
    RotateClusteredBitKHR = 0x0000_0400,
    /// <summary>
    /// 0x7FFF_FFFF equals int.MaxValue, the largest value the int backing can hold, and is not a
    /// real feature bit. Every non-negative mask is a subset of it, so mask &amp; FlagBitsMaxEnum
    /// just returns the mask and testing for it tells nothing. The same sentinel closes most other
    /// enums in this file.
    /// </summary>
    FlagBitsMaxEnum = 0x7FFF_FFFF
}

/// <summary>
/// Bitmask controlling behavior of a queue submission
/// </summary>
[Flags]
public enum VkSubmitFlags : int
{
    None = 0,
    ProtectedBit = 0x0000_0001,
    /// <summary>
    /// ProtectedBitKHR is the same bit as ProtectedBit; either name sets 0x1.
    /// </summary>
    ProtectedBitKHR = 0x0000_0001,
    FlagBitsMaxEnum = 0x7FFF_FFFF
}

/// <summary>
/// Specify how commands in the first subpass of a render pass are provided
/// </summary>
public enum VkSubpassContents : int
{
    Inline = 0,
    SecondaryCommandBuffers = 1,
    /// <summary>
    /// Both suffixed names share one value far above Inline and SecondaryCommandBuffers, so a
    /// switch can label only one of them; C# rejects a second case label with the other name as a
    /// duplicate.
    /// </summary>
    InlineAndSecondaryCommandBuffersKHR = 1000451000,
    InlineAndSecondaryCommandBuffersEXT = 1000451000,
    MaxEnum = 0x7FFF_FFFF
}

/// <summary>
/// Bitmask specifying usage of a subpass
/// </summary>
[Flags]
public enum VkSubpassDescriptionFlags : int
{
    None = 0,
    /// <summary>
    /// Bits are listed out of numeric order, and several are shared under different suffixes: 0x4
    /// and 0x8 each have an EXT and a QCOM name, and 0x10, 0x20 and 0x40 each have an EXT and an
    /// ARM name.
    /// </summary>
    PerViewAttributesBitNVX = 0x0000_0001,
    PerViewPositionXOnlyBitNVX = 0x0000_0002,
    /// <summary>
    /// TileShadingApronBitQCOM at 0x100 is the highest bit here, one above
    /// EnableLegacyDitheringBitEXT at 0x80.
    /// </summary>
    TileShadingApronBitQCOM = 0x0000_0100,
    RasterizationOrderAttachmentColorAccessBitEXT = 0x0000_0010,
    RasterizationOrderAttachmentDepthAccessBitEXT = 0x0000_0020,
    RasterizationOrderAttachmentStencilAccessBitEXT = 0x0000_0040,
    EnableLegacyDitheringBitEXT = 0x0000_0080,
    FragmentRegionBitEXT = 0x0000_0004,
    CustomResolveBitEXT = 0x0000_0008,
    FragmentRegionBitQCOM = 0x0000_0004,
    ShaderResolveBitQCOM = 0x0000_0008,
    RasterizationOrderAttachmentColorAccessBitARM = 0x0000_0010,
    RasterizationOrderAttachmentDepthAccessBitARM = 0x0000_0020,
    RasterizationOrderAttachmentStencilAccessBitARM = 0x0000_0040,
    FlagBitsMaxEnum = 0x7FFF_FFFF
}

/// <summary>
/// Not a flags enum: each subpass gets exactly one status, and MergedEXT is 0, so
/// default(VkSubpassMergeStatusEXT) reads as merged.
/// </summary>
public enum VkSubpassMergeStatusEXT : int
{
    MergedEXT = 0,
    DisallowedEXT = 1,
    NotMergedSideEffectsEXT = 2,
    NotMergedSamplesMismatchEXT = 3,
    NotMergedViewsMismatchEXT = 4,
    NotMergedAliasingEXT = 5,
    NotMergedDependenciesEXT = 6,
    NotMergedIncompatibleInputAttachmentEXT = 7,
    NotMergedTooManyAttachmentsEXT = 8,
    NotMergedInsufficientStorageEXT = 9,
    NotMergedDepthStencilCountEXT = 10,
    NotMergedResolveAttachmentReuseEXT = 11,
    NotMergedSingleSubpassEXT = 12,
    /// <summary>
    /// NotMergedUnspecifiedEXT closes the consecutive run 2 to 13 of not-merged reasons, so status
    /// &gt;= NotMergedSideEffectsEXT &amp;&amp; status &lt;= NotMergedUnspecifiedEXT covers every
    /// one of them.
    /// </summary>
    NotMergedUnspecifiedEXT = 13,
    MaxEnumEXT = 0x7FFF_FFFF
}

[Flags]
public enum VkSurfaceCounterFlagsEXT : int
{
    None = 0,
    VblankBitEXT = 0x0000_0001,
    /// <summary>
    /// VblankEXT aliases VblankBitEXT at 0x1.
    /// </summary>
    VblankEXT = 0x0000_0001,
    FlagBitsMaxEnumEXT = 0x7FFF_FFFF
}

/// <summary>
/// Eight orientation bits from 0x1 to 0x80 plus InheritBitKHR at 0x100; a mask may combine several,
/// e.g. IdentityBitKHR | Rotate90BitKHR = 0x3.
/// </summary>
[Flags]
public enum VkSurfaceTransformFlagsKHR : int
{
    None = 0,
    IdentityBitKHR = 0x0000_0001,
    Rotate90BitKHR = 0x0000_0002,
    Rotate180BitKHR = 0x0000_0004,
    Rotate270BitKHR = 0x0000_0008,
    HorizontalMirrorBitKHR = 0x0000_0010,
    HorizontalMirrorRotate90BitKHR = 0x0000_0020,
    HorizontalMirrorRotate180BitKHR = 0x0000_0040,
    HorizontalMirrorRotate270BitKHR = 0x0000_0080,
    InheritBitKHR = 0x0000_0100,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkSwapchainCreateFlagsKHR : int
{
    None = 0,
    SplitInstanceBindRegionsBitKHR = 0x0000_0001,
    ProtectedBitKHR = 0x0000_0002,
    MutableFormatBitKHR = 0x0000_0004,
    /// <summary>
    /// Values are not declared in bit order: 0x200, 0x40 and 0x80 come before 0x8 and 0x100.
    /// DeferredMemoryAllocationBitKHR and DeferredMemoryAllocationBitEXT below both name 0x8.
    /// </summary>
    PresentTimingBitEXT = 0x0000_0200,
    PresentId2BitKHR = 0x0000_0040,
    PresentWait2BitKHR = 0x0000_0080,
    DeferredMemoryAllocationBitKHR = 0x0000_0008,
    MultisampledRenderToSingleSampledBitEXT = 0x0000_0100,
    DeferredMemoryAllocationBitEXT = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

/// <summary>
/// A plain sequence 0 to 4 rather than bits, so values must not be OR-combined.
/// </summary>
public enum VkSystemAllocationScope : int
{
    Command = 0,
    Object = 1,
    Cache = 2,
    Device = 3,
    Instance = 4,
    MaxEnum = 0x7FFF_FFFF
}

/// <summary>
/// Backed by ulong, so masks use 64 bits and cast to ulong rather than int; unlike the int-backed
/// flag enums it has no FlagBitsMaxEnum member.
/// </summary>
[Flags]
public enum VkTensorCreateFlagsARM : ulong
{
    None = 0x0000_0000_0000_0000UL,
    MutableFormatBitARM = 0x0000_0000_0000_0001UL,
    ProtectedBitARM = 0x0000_0000_0000_0002UL,
    /// <summary>
    /// DescriptorHeapCaptureReplayBitARM at 0x8 is declared before
    /// DescriptorBufferCaptureReplayBitARM at 0x4; source order has no effect on the values.
    /// </summary>
    DescriptorHeapCaptureReplayBitARM = 0x0000_0000_0000_0008UL,
    DescriptorBufferCaptureReplayBitARM = 0x0000_0000_0000_0004UL
}

public enum VkTensorTilingARM : int
{
    OptimalARM = 0,
    LinearARM = 1,
    /// <summary>
    /// The brick and block tilings take the consecutive values 1000565000 to 1000565004, far above
    /// OptimalARM and LinearARM, so tiling values do not form a dense range and cannot index an
    /// array directly.
    /// </summary>
    Brick16WideARM = 1000565000,
    Brick8WideARM = 1000565001,
    Brick4WideARM = 1000565002,
    BlockUInterleavedARM = 1000565003,
    BlockUInterleaved64KARM = 1000565004,
    MaxEnumARM = 0x7FFF_FFFF
}

[Flags]
public enum VkTensorUsageFlagsARM : ulong
{
    None = 0x0000_0000_0000_0000UL,
    /// <summary>
    /// ShaderBitARM starts at 0x2 and bit 0x1 has no name here, so ToString on a mask with 0x1 set
    /// prints a raw number instead of names.
    /// </summary>
    ShaderBitARM = 0x0000_0000_0000_0002UL,
    TransferSrcBitARM = 0x0000_0000_0000_0004UL,
    TransferDstBitARM = 0x0000_0000_0000_0008UL,
    ImageAliasingBitARM = 0x0000_0000_0000_0010UL,
    DataGraphBitARM = 0x0000_0000_0000_0020UL
}

[Flags]
public enum VkTensorViewCreateFlagsARM : ulong
{
    None = 0x0000_0000_0000_0000UL,
    /// <summary>
    /// The only bit here is 0x1, while the same name in VkTensorCreateFlagsARM is 0x4, so values of
    /// the two enums are not interchangeable.
    /// </summary>
    DescriptorBufferCaptureReplayBitARM = 0x0000_0000_0000_0001UL
}

public enum VkTessellationDomainOrigin : int
{
    UpperLeft = 0,
    LowerLeft = 1,
    /// <summary>
    /// The KHR names alias UpperLeft and LowerLeft at 0 and 1.
    /// </summary>
    UpperLeftKHR = 0,
    LowerLeftKHR = 1,
    MaxEnum = 0x7FFF_FFFF
}

public enum VkThrottleHintTypeSEC : int
{
    /// <summary>
    /// DefaultSEC is 0, so an unset field of this type reads as the default hint.
    /// </summary>
    DefaultSEC = 0,
    LowSEC = 1,
    HighSEC = 2,
    MaxEnumSEC = 0x7FFF_FFFF
}

[Flags]
public enum VkTileShadingRenderPassFlagsQCOM : int
{
    None = 0,
    /// <summary>
    /// The two bits are independent and can be set together as 0x3.
    /// </summary>
    EnableBitQCOM = 0x0000_0001,
    PerTileExecutionBitQCOM = 0x0000_0002,
    FlagBitsMaxEnumQCOM = 0x7FFF_FFFF
}

public enum VkTimeDomainKHR : int
{
    DeviceKHR = 0,
    ClockMonotonicKHR = 1,
    ClockMonotonicRawKHR = 2,
    QueryPerformanceCounterKHR = 3,
    /// <summary>
    /// The two local domains sit in their own high block, 1000208000 and 1000208001, apart from the
    /// core values 0 to 3.
    /// </summary>
    PresentStageLocalEXT = 1000208000,
    SwapchainLocalEXT = 1000208001,
    /// <summary>
    /// The EXT names repeat the KHR values 0 to 3, so DeviceEXT == DeviceKHR and a switch can label
    /// only one name of each pair.
    /// </summary>
    DeviceEXT = 0,
    ClockMonotonicEXT = 1,
    ClockMonotonicRawEXT = 2,
    QueryPerformanceCounterEXT = 3,
    MaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkToolPurposeFlags : int
{
    None = 0,
    ValidationBit = 0x0000_0001,
    ProfilingBit = 0x0000_0002,
    TracingBit = 0x0000_0004,
    AdditionalFeaturesBit = 0x0000_0008,
    ModifyingFeaturesBit = 0x0000_0010,
    /// <summary>
    /// DebugReportingBitEXT and DebugMarkersBitEXT are the only bits without an unsuffixed twin;
    /// the EXT names after them repeat 0x1 to 0x10.
    /// </summary>
    DebugReportingBitEXT = 0x0000_0020,
    DebugMarkersBitEXT = 0x0000_0040,
    ValidationBitEXT = 0x0000_0001,
    ProfilingBitEXT = 0x0000_0002,
    TracingBitEXT = 0x0000_0004,
    AdditionalFeaturesBitEXT = 0x0000_0008,
    ModifyingFeaturesBitEXT = 0x0000_0010,
    FlagBitsMaxEnum = 0x7FFF_FFFF
}

/// <summary>
/// Structure specifying a 3x4 affine transformation in row-major order
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct VkTransformMatrixKHR
{
    /// <summary>
    /// Each field is one row of the 3x4 matrix, holding its four columns in order; for an affine
    /// transform the fourth component of each row is the translation. Sequential layout with Pack =
    /// 1 keeps X, Y and Z in declaration order with no inserted padding.
    /// </summary>
    public float4 X;
    public float4 Y;
    public float4 Z;
}

/// <summary>
/// Info: [VkValidationCacheHeaderVersion] Valid usage
/// </summary>
public enum VkValidationCacheHeaderVersionEXT : int
{
    /// <summary>
    /// The only defined version is 1 and there is no 0 member, so
    /// default(VkValidationCacheHeaderVersionEXT) is an unnamed value.
    /// </summary>
    OneEXT = 1,
    MaxEnumEXT = 0x7FFF_FFFF
}

/// <summary>
/// Info: [VkValidationCheckEXT] Valid usage
/// </summary>
public enum VkValidationCheckEXT : int
{
    /// <summary>
    /// AllEXT and ShadersEXT use the same values 0 and 1 as the first two members of
    /// VkValidationFeatureDisableEXT, but the types are distinct and need an explicit cast between
    /// them.
    /// </summary>
    AllEXT = 0,
    ShadersEXT = 1,
    MaxEnumEXT = 0x7FFF_FFFF
}

/// <summary>
/// Specify validation features to disable
/// </summary>
public enum VkValidationFeatureDisableEXT : int
{
    /// <summary>
    /// Not a flags enum: the values 0 to 7 are consecutive indices, not bits, so ShadersEXT |
    /// ThreadSafetyEXT gives 1 | 2 = 3, which is ApiParametersEXT and not both features.
    /// </summary>
    AllEXT = 0,
    ShadersEXT = 1,
    ThreadSafetyEXT = 2,
    ApiParametersEXT = 3,
    ObjectLifetimesEXT = 4,
    CoreChecksEXT = 5,
    UniqueHandlesEXT = 6,
    ShaderValidationCacheEXT = 7,
    MaxEnumEXT = 0x7FFF_FFFF
}

/// <summary>
/// Specify validation features to enable
/// </summary>
public enum VkValidationFeatureEnableEXT : int
{
    /// <summary>
    /// Consecutive from 0 like the disable list, so OR-ing misleads here too:
    /// GpuAssistedReserveBindingSlotEXT | BestPracticesEXT = 1 | 2 = 3 = DebugPrintfEXT.
    /// </summary>
    GpuAssistedEXT = 0,
    GpuAssistedReserveBindingSlotEXT = 1,
    BestPracticesEXT = 2,
    DebugPrintfEXT = 3,
    SynchronizationValidationEXT = 4,
    MaxEnumEXT = 0x7FFF_FFFF
}

/// <summary>
/// Every member is at least 0x0001_0000, so none fits in 16 bits; the values rise by one from
/// Khronos at 0x0001_0000 to Ape at 0x0001_0008.
/// </summary>
public enum VkVendorId : int
{
    Khronos = 0x0001_0000,
    VIV = 0x0001_0001,
    VSI = 0x0001_0002,
    Kazan = 0x0001_0003,
    Codeplay = 0x0001_0004,
    MESA = 0x0001_0005,
    Pocl = 0x0001_0006,
    Mobileye = 0x0001_0007,
    Ape = 0x0001_0008,
    MaxEnum = 0x7FFF_FFFF
}

public enum VkVertexInputRate : int
{
    /// <summary>
    /// Vertex is 0, so a zero-initialized value selects per-vertex input.
    /// </summary>
    Vertex = 0,
    Instance = 1,
    MaxEnum = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoCapabilityFlagsKHR : int
{
    None = 0,
    ProtectedContentBitKHR = 0x0000_0001,
    SeparateReferenceImagesBitKHR = 0x0000_0002,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoChromaSubsamplingFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// InvalidKHR and None are both 0, so ToString on a zero mask may print either name, and (mask
    /// &amp; InvalidKHR) != 0 is never true; only comparing the whole mask with 0 detects it.
    /// </summary>
    InvalidKHR = 0,
    MonochromeBitKHR = 0x0000_0001,
    /// <summary>
    /// The names start with an underscore because a C# identifier cannot begin with a digit.
    /// </summary>
    _420BitKHR = 0x0000_0002,
    _422BitKHR = 0x0000_0004,
    _444BitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoCodecOperationFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// NoneKHR repeats None at 0.
    /// </summary>
    NoneKHR = 0,
    /// <summary>
    /// Encode operations use bits from 0x0001_0000 up and decode operations bits below 0x10, so
    /// mask &amp; 0xFFFF keeps only the decode bits; e.g. DecodeH264BitKHR | EncodeH265BitKHR =
    /// 0x0002_0001, and masking gives 0x1.
    /// </summary>
    EncodeH264BitKHR = 0x0001_0000,
    EncodeH265BitKHR = 0x0002_0000,
    DecodeH264BitKHR = 0x0000_0001,
    DecodeH265BitKHR = 0x0000_0002,
    DecodeAV1BitKHR = 0x0000_0004,
    EncodeAV1BitKHR = 0x0004_0000,
    DecodeVP9BitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoCodingControlFlagsKHR : int
{
    None = 0,
    ResetBitKHR = 0x0000_0001,
    EncodeRateControlBitKHR = 0x0000_0002,
    EncodeQualityLevelBitKHR = 0x0000_0004,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoComponentBitDepthFlagsKHR : int
{
    None = 0,
    InvalidKHR = 0,
    /// <summary>
    /// The bit value is not the depth: 8, 10 and 12 bits map to 0x1, 0x4 and 0x10, leaving 0x2 and
    /// 0x8 unnamed.
    /// </summary>
    _8BitKHR = 0x0000_0001,
    _10BitKHR = 0x0000_0004,
    _12BitKHR = 0x0000_0010,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoDecodeCapabilityFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// Two separate bits, so a mask can report both at once as 0x3.
    /// </summary>
    DpbAndOutputCoincideBitKHR = 0x0000_0001,
    DpbAndOutputDistinctBitKHR = 0x0000_0002,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoDecodeH264PictureLayoutFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// ProgressiveKHR is 0, so it means neither interlaced bit is set rather than being a bit of
    /// its own; (mask &amp; ProgressiveKHR) != 0 is never true.
    /// </summary>
    ProgressiveKHR = 0,
    InterlacedInterleavedLinesBitKHR = 0x0000_0001,
    InterlacedSeparatePlanesBitKHR = 0x0000_0002,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoDecodeUsageFlagsKHR : int
{
    None = 0,
    DefaultKHR = 0,
    TranscodingBitKHR = 0x0000_0001,
    OfflineBitKHR = 0x0000_0002,
    StreamingBitKHR = 0x0000_0004,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeAV1CapabilityFlagsKHR : int
{
    None = 0,
    PerRateControlGroupMinMaxQIndexBitKHR = 0x0000_0001,
    GenerateObuExtensionHeaderBitKHR = 0x0000_0002,
    PrimaryReferenceCdfOnlyBitKHR = 0x0000_0004,
    FrameSizeOverrideBitKHR = 0x0000_0008,
    MotionVectorScalingBitKHR = 0x0000_0010,
    CompoundPredictionIntraRefreshBitKHR = 0x0000_0020,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

public enum VkVideoEncodeAV1PredictionModeKHR : int
{
    /// <summary>
    /// A plain sequence 0 to 3, not bits.
    /// </summary>
    IntraOnlyKHR = 0,
    SingleReferenceKHR = 1,
    UnidirectionalCompoundKHR = 2,
    BidirectionalCompoundKHR = 3,
    MaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeAV1RateControlFlagsKHR : int
{
    None = 0,
    RegularGopBitKHR = 0x0000_0001,
    TemporalLayerPatternDyadicBitKHR = 0x0000_0002,
    ReferencePatternFlatBitKHR = 0x0000_0004,
    ReferencePatternDyadicBitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

public enum VkVideoEncodeAV1RateControlGroupKHR : int
{
    IntraKHR = 0,
    PredictiveKHR = 1,
    BipredictiveKHR = 2,
    MaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeAV1StdFlagsKHR : int
{
    None = 0,
    UniformTileSpacingFlagSetBitKHR = 0x0000_0001,
    SkipModePresentUnsetBitKHR = 0x0000_0002,
    PrimaryRefFrameBitKHR = 0x0000_0004,
    DeltaQBitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeAV1SuperblockSizeFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// The value is a bit (0x1, 0x2), not the superblock size the name ends with.
    /// </summary>
    _64BitKHR = 0x0000_0001,
    _128BitKHR = 0x0000_0002,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeCapabilityFlagsKHR : int
{
    None = 0,
    PrecedingExternallyEncodedBytesBitKHR = 0x0000_0001,
    InsufficientBitstreamBufferRangeDetectionBitKHR = 0x0000_0002,
    QuantizationDeltaMapBitKHR = 0x0000_0004,
    EmphasisMapBitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeContentFlagsKHR : int
{
    None = 0,
    DefaultKHR = 0,
    CameraBitKHR = 0x0000_0001,
    DesktopBitKHR = 0x0000_0002,
    RenderedBitKHR = 0x0000_0004,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeFeedbackFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// Ten consecutive bits from 0x1 to 0x200; a mask with all of them is 0x3FF.
    /// </summary>
    BitstreamBufferOffsetBitKHR = 0x0000_0001,
    BitstreamBytesWrittenBitKHR = 0x0000_0002,
    BitstreamHasOverridesBitKHR = 0x0000_0004,
    AverageQuantizationBitKHR = 0x0000_0008,
    MinQuantizationBitKHR = 0x0000_0010,
    MaxQuantizationBitKHR = 0x0000_0020,
    IntraPixelsBitKHR = 0x0000_0040,
    InterPixelsBitKHR = 0x0000_0080,
    SkippedPixelsBitKHR = 0x0000_0100,
    PicturePartitionCountBitKHR = 0x0000_0200,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// IntraRefreshBitKHR is listed first but at 0x4 sits above the two map bits 0x1 and 0x2.
    /// </summary>
    IntraRefreshBitKHR = 0x0000_0004,
    WithQuantizationDeltaMapBitKHR = 0x0000_0001,
    WithEmphasisMapBitKHR = 0x0000_0002,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH264CapabilityFlagsKHR : int
{
    None = 0,
    HrdComplianceBitKHR = 0x0000_0001,
    PredictionWeightTableGeneratedBitKHR = 0x0000_0002,
    RowUnalignedSliceBitKHR = 0x0000_0004,
    DifferentSliceTypeBitKHR = 0x0000_0008,
    BFrameInL0ListBitKHR = 0x0000_0010,
    BFrameInL1ListBitKHR = 0x0000_0020,
    PerPictureTypeMinMaxQpBitKHR = 0x0000_0040,
    PerSliceConstantQpBitKHR = 0x0000_0080,
    GeneratePrefixNaluBitKHR = 0x0000_0100,
    /// <summary>
    /// BPictureIntraRefreshBitKHR 0x400 comes before MbQpDiffWraparoundBitKHR 0x200 in the source;
    /// the bits do not overlap.
    /// </summary>
    BPictureIntraRefreshBitKHR = 0x0000_0400,
    MbQpDiffWraparoundBitKHR = 0x0000_0200,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH264RateControlFlagsKHR : int
{
    None = 0,
    AttemptHrdComplianceBitKHR = 0x0000_0001,
    RegularGopBitKHR = 0x0000_0002,
    ReferencePatternFlatBitKHR = 0x0000_0004,
    ReferencePatternDyadicBitKHR = 0x0000_0008,
    TemporalLayerPatternDyadicBitKHR = 0x0000_0010,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH264StdFlagsKHR : int
{
    None = 0,
    SeparateColorPlaneFlagSetBitKHR = 0x0000_0001,
    QpprimeYZeroTransformBypassFlagSetBitKHR = 0x0000_0002,
    ScalingMatrixPresentFlagSetBitKHR = 0x0000_0004,
    ChromaQpIndexOffsetBitKHR = 0x0000_0008,
    SecondChromaQpIndexOffsetBitKHR = 0x0000_0010,
    PicInitQpMinus26BitKHR = 0x0000_0020,
    WeightedPredFlagSetBitKHR = 0x0000_0040,
    WeightedBipredIdcExplicitBitKHR = 0x0000_0080,
    WeightedBipredIdcImplicitBitKHR = 0x0000_0100,
    Transform8X8ModeFlagSetBitKHR = 0x0000_0200,
    DirectSpatialMvPredFlagUnsetBitKHR = 0x0000_0400,
    /// <summary>
    /// Some settings have separate Set and Unset bits, e.g. EntropyCodingModeFlagUnsetBitKHR 0x800
    /// and EntropyCodingModeFlagSetBitKHR 0x1000, so a mask can carry either, both or neither.
    /// </summary>
    EntropyCodingModeFlagUnsetBitKHR = 0x0000_0800,
    EntropyCodingModeFlagSetBitKHR = 0x0000_1000,
    Direct8X8InferenceFlagUnsetBitKHR = 0x0000_2000,
    ConstrainedIntraPredFlagSetBitKHR = 0x0000_4000,
    DeblockingFilterDisabledBitKHR = 0x0000_8000,
    DeblockingFilterEnabledBitKHR = 0x0001_0000,
    DeblockingFilterPartialBitKHR = 0x0002_0000,
    /// <summary>
    /// Bit 0x0004_0000 is skipped, so SliceQpDeltaBitKHR is 0x0008_0000, the same value as in
    /// VkVideoEncodeH265StdFlagsKHR, where 0x0004_0000 is used.
    /// </summary>
    SliceQpDeltaBitKHR = 0x0008_0000,
    DifferentSliceQpDeltaBitKHR = 0x0010_0000,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH265CapabilityFlagsKHR : int
{
    None = 0,
    HrdComplianceBitKHR = 0x0000_0001,
    PredictionWeightTableGeneratedBitKHR = 0x0000_0002,
    RowUnalignedSliceSegmentBitKHR = 0x0000_0004,
    DifferentSliceSegmentTypeBitKHR = 0x0000_0008,
    BFrameInL0ListBitKHR = 0x0000_0010,
    BFrameInL1ListBitKHR = 0x0000_0020,
    PerPictureTypeMinMaxQpBitKHR = 0x0000_0040,
    PerSliceSegmentConstantQpBitKHR = 0x0000_0080,
    MultipleTilesPerSliceSegmentBitKHR = 0x0000_0100,
    MultipleSliceSegmentsPerTileBitKHR = 0x0000_0200,
    /// <summary>
    /// BPictureIntraRefreshBitKHR is 0x800 and CuQpDiffWraparoundBitKHR 0x400, the reverse of
    /// source order and one bit higher than the H264 pair.
    /// </summary>
    BPictureIntraRefreshBitKHR = 0x0000_0800,
    CuQpDiffWraparoundBitKHR = 0x0000_0400,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH265CtbSizeFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// Bits 0x1, 0x2 and 0x4 stand for 16, 32 and 64 in that order, so a mask of 0x6 names 32 and
    /// 64.
    /// </summary>
    _16BitKHR = 0x0000_0001,
    _32BitKHR = 0x0000_0002,
    _64BitKHR = 0x0000_0004,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH265RateControlFlagsKHR : int
{
    None = 0,
    AttemptHrdComplianceBitKHR = 0x0000_0001,
    RegularGopBitKHR = 0x0000_0002,
    ReferencePatternFlatBitKHR = 0x0000_0004,
    ReferencePatternDyadicBitKHR = 0x0000_0008,
    TemporalSubLayerPatternDyadicBitKHR = 0x0000_0010,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH265StdFlagsKHR : int
{
    None = 0,
    SeparateColorPlaneFlagSetBitKHR = 0x0000_0001,
    SampleAdaptiveOffsetEnabledFlagSetBitKHR = 0x0000_0002,
    ScalingListDataPresentFlagSetBitKHR = 0x0000_0004,
    PcmEnabledFlagSetBitKHR = 0x0000_0008,
    SpsTemporalMvpEnabledFlagSetBitKHR = 0x0000_0010,
    InitQpMinus26BitKHR = 0x0000_0020,
    WeightedPredFlagSetBitKHR = 0x0000_0040,
    WeightedBipredFlagSetBitKHR = 0x0000_0080,
    Log2ParallelMergeLevelMinus2BitKHR = 0x0000_0100,
    SignDataHidingEnabledFlagSetBitKHR = 0x0000_0200,
    TransformSkipEnabledFlagSetBitKHR = 0x0000_0400,
    /// <summary>
    /// TransformSkip has both a Set bit 0x400 and an Unset bit 0x800.
    /// </summary>
    TransformSkipEnabledFlagUnsetBitKHR = 0x0000_0800,
    PpsSliceChromaQpOffsetsPresentFlagSetBitKHR = 0x0000_1000,
    TransquantBypassEnabledFlagSetBitKHR = 0x0000_2000,
    ConstrainedIntraPredFlagSetBitKHR = 0x0000_4000,
    EntropyCodingSyncEnabledFlagSetBitKHR = 0x0000_8000,
    DeblockingFilterOverrideEnabledFlagSetBitKHR = 0x0001_0000,
    DependentSliceSegmentsEnabledFlagSetBitKHR = 0x0002_0000,
    DependentSliceSegmentFlagSetBitKHR = 0x0004_0000,
    SliceQpDeltaBitKHR = 0x0008_0000,
    DifferentSliceQpDeltaBitKHR = 0x0010_0000,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeH265TransformBlockSizeFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// Four bits for 4, 8, 16 and 32; all four together make 0xF.
    /// </summary>
    _4BitKHR = 0x0000_0001,
    _8BitKHR = 0x0000_0002,
    _16BitKHR = 0x0000_0004,
    _32BitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeIntraRefreshModeFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// NoneKHR is 0 like None and so is not a mode bit; the four modes are bits 0x1 to 0x8.
    /// </summary>
    NoneKHR = 0,
    PerPicturePartitionBitKHR = 0x0000_0001,
    BlockBasedBitKHR = 0x0000_0002,
    BlockRowBasedBitKHR = 0x0000_0004,
    BlockColumnBasedBitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodePerPartitionFeedbackFlagsKHR : int
{
    None = 0,
    StatusBitKHR = 0x0000_0001,
    BitstreamBufferOffsetBitKHR = 0x0000_0002,
    BitstreamBytesWrittenBitKHR = 0x0000_0004,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeRGBChromaOffsetFlagsVALVE : int
{
    None = 0,
    CositedEvenBitVALVE = 0x0000_0001,
    MidpointBitVALVE = 0x0000_0002,
    FlagBitsMaxEnumVALVE = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeRGBModelConversionFlagsVALVE : int
{
    None = 0,
    /// <summary>
    /// Five model bits from 0x1 to 0x10.
    /// </summary>
    RGBIdentityBitVALVE = 0x0000_0001,
    YCbCrIdentityBitVALVE = 0x0000_0002,
    YCbCr709BitVALVE = 0x0000_0004,
    YCbCr601BitVALVE = 0x0000_0008,
    YCbCr2020BitVALVE = 0x0000_0010,
    FlagBitsMaxEnumVALVE = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeRGBRangeCompressionFlagsVALVE : int
{
    None = 0,
    FullRangeBitVALVE = 0x0000_0001,
    NarrowRangeBitVALVE = 0x0000_0002,
    FlagBitsMaxEnumVALVE = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeRateControlModeFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// DefaultKHR is 0 like None, so asking for the default means setting no bit at all, while
    /// DisabledBitKHR 0x1 is a distinct, explicit choice.
    /// </summary>
    DefaultKHR = 0,
    DisabledBitKHR = 0x0000_0001,
    CbrBitKHR = 0x0000_0002,
    VbrBitKHR = 0x0000_0004,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

public enum VkVideoEncodeTuningModeKHR : int
{
    /// <summary>
    /// A plain sequence 0 to 4 with DefaultKHR as the zero value.
    /// </summary>
    DefaultKHR = 0,
    HighQualityKHR = 1,
    LowLatencyKHR = 2,
    UltraLowLatencyKHR = 3,
    LosslessKHR = 4,
    MaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoEncodeUsageFlagsKHR : int
{
    None = 0,
    DefaultKHR = 0,
    TranscodingBitKHR = 0x0000_0001,
    StreamingBitKHR = 0x0000_0002,
    RecordingBitKHR = 0x0000_0004,
    ConferencingBitKHR = 0x0000_0008,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoSessionCreateFlagsKHR : int
{
    None = 0,
    /// <summary>
    /// Six bits from 0x1 to 0x20; all together make 0x3F.
    /// </summary>
    ProtectedContentBitKHR = 0x0000_0001,
    AllowEncodeParameterOptimizationsBitKHR = 0x0000_0002,
    InlineQueriesBitKHR = 0x0000_0004,
    AllowEncodeQuantizationDeltaMapBitKHR = 0x0000_0008,
    AllowEncodeEmphasisMapBitKHR = 0x0000_0010,
    InlineSessionParametersBitKHR = 0x0000_0020,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

[Flags]
public enum VkVideoSessionParametersCreateFlagsKHR : int
{
    None = 0,
    QuantizationMapCompatibleBitKHR = 0x0000_0001,
    FlagBitsMaxEnumKHR = 0x7FFF_FFFF
}

public enum VkViewportCoordinateSwizzleNV : int
{
    /// <summary>
    /// Even values are positive and odd are negative, so value &gt;&gt; 1 gives the axis 0 to 3 (X,
    /// Y, Z, W) and value &amp; 1 the sign; e.g. NegativeZNV = 5 gives 5 &gt;&gt; 1 = 2 (Z) and 5
    /// &amp; 1 = 1 (negative).
    /// </summary>
    PositiveXNV = 0,
    NegativeXNV = 1,
    PositiveYNV = 2,
    NegativeYNV = 3,
    PositiveZNV = 4,
    NegativeZNV = 5,
    PositiveWNV = 6,
    NegativeWNV = 7,
    MaxEnumNV = 0x7FFF_FFFF
}

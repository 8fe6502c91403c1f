/*
 * Defines int-backed enumerations, each ending in an int.MaxValue sentinel member. Many members
 * repeat another member's value under a different suffix or spelling, so comparisons and switches
 * treat them as the same value. Enums marked Flags are bit masks combined with bitwise OR.
 */
using System;

namespace Ellatix.VulkanApi;

/// <summary>
/// No member has the value 0 or 4, so default(VkScopeKHR) is not a named scope.
/// </summary>
public enum VkScopeKHR
{
    DeviceKHR = 1,
    WorkgroupKHR = 2,
    SubgroupKHR = 3,
    QueueFamilyKHR = 5,
    DeviceNV = 1,
    WorkgroupNV = 2,
    SubgroupNV = 3,
    QueueFamilyNV = 5,
    /// <summary>
    /// int.MaxValue keeps the underlying type at 32 bits and is a sentinel, not a real scope.
    /// </summary>
    MaxEnumKHR = int.MaxValue,
}

[Flags]
public enum VkSemaphoreImportFlags
{
    None = 0,
    TemporaryBit = 1,
    TemporaryBitKHR = 1,
    /// <summary>
    /// This sentinel sets all 31 low bits, so HasFlag(FlagBitsMaxEnum) is true only when every one
    /// of those bits is set.
    /// </summary>
    FlagBitsMaxEnum = int.MaxValue,
}

public enum VkSemaphoreType
{
    Binary = 0,
    Timeline = 1,
    BinaryKHR = 0,
    TimelineKHR = 1,
    MaxEnum = int.MaxValue,
}

[Flags]
public enum VkSemaphoreWaitFlags
{
    None = 0,
    AnyBit = 1,
    AnyBitKHR = 1,
    FlagBitsMaxEnum = int.MaxValue,
}

public enum VkShaderCodeTypeEXT
{
    BinaryEXT = 0,
    SpirvEXT = 1,
    MaxEnumEXT = int.MaxValue,
}

[Flags]
public enum VkShaderCorePropertiesFlagsAMD
{
    None = 0,
    FlagBitsMaxEnumAMD = int.MaxValue,
}

[Flags]
public enum VkShaderCreateFlagsEXT
{
    None = 0,
    LinkStageBitEXT = 1,
    /// <summary>
    /// Values are not in ascending order, and bits 256 and 512 have no member.
    /// </summary>
    DescriptorHeapBitEXT = 1024,
    InstrumentShaderBitARM = 2048,
    AllowVaryingSubgroupSizeBitEXT = 2,
    RequireFullSubgroupsBitEXT = 4,
    NoTaskShaderBitEXT = 8,
    DispatchBaseBitEXT = 16,
    FragmentShadingRateAttachmentBitEXT = 32,
    FragmentDensityMapAttachmentBitEXT = 64,
    IndirectBindableBitEXT = 128,
    OpacityMicromapDisallowMixedSpecialIndexBitEXT = 4096,
    _64BitIndexingBitEXT = 32768,
    IndependentSetsBitKHR = 262144,
    FlagBitsMaxEnumEXT = int.MaxValue,
}

public enum VkShaderFloatControlsIndependence
{
    _32BitOnly = 0,
    All = 1,
    /// <summary>
    /// None is 2, not 0, so default(VkShaderFloatControlsIndependence) is _32BitOnly.
    /// </summary>
    None = 2,
    _32BitOnlyKHR = 0,
    AllKHR = 1,
    NoneKHR = 2,
    MaxEnum = int.MaxValue,
}

public enum VkShaderGroupShaderKHR
{
    GeneralKHR = 0,
    ClosestHitKHR = 1,
    AnyHitKHR = 2,
    IntersectionKHR = 3,
    MaxEnumKHR = int.MaxValue,
}

public enum VkShaderInfoTypeAMD
{
    StatisticsAMD = 0,
    BinaryAMD = 1,
    DisassemblyAMD = 2,
    MaxEnumAMD = int.MaxValue,
}

[Flags]
public enum VkShaderStageFlags
{
    None = 0,
    VertexBit = 1,
    TessellationControlBit = 2,
    TessellationEvaluationBit = 4,
    GeometryBit = 8,
    FragmentBit = 16,
    ComputeBit = 32,
    /// <summary>
    /// 31 is the OR of the bits from Vertex (1) through Fragment (16), so it excludes Compute (32)
    /// and every later stage.
    /// </summary>
    AllGraphics = 31,
    /// <summary>
    /// Shares its value with FlagBitsMaxEnum, so it covers every stage bit below bit 31.
    /// </summary>
    All = int.MaxValue,
    RaygenBitKHR = 256,
    AnyHitBitKHR = 512,
    ClosestHitBitKHR = 1024,
    MissBitKHR = 2048,
    IntersectionBitKHR = 4096,
    CallableBitKHR = 8192,
    TaskBitEXT = 64,
    MeshBitEXT = 128,
    SubpassShadingBitHUAWEI = 16384,
    ClusterCullingBitHUAWEI = 524288,
    RaygenBitNV = 256,
    AnyHitBitNV = 512,
    ClosestHitBitNV = 1024,
    MissBitNV = 2048,
    IntersectionBitNV = 4096,
    CallableBitNV = 8192,
    TaskBitNV = 64,
    MeshBitNV = 128,
    FlagBitsMaxEnum = int.MaxValue,
    /// <summary>
    /// These members repeat earlier values, for example Compute and COMPUTE_BIT both equal
    /// ComputeBit (32), so ToString may return any of the shared names.
    /// </summary>
    AnyHitBitKhr = 512,
    COMPUTE_BIT = 32,
    ClosestHitBitKhr = 1024,
    Compute = 32,
    FRAGMENT_BIT = 16,
    Fragment = 16,
    GEOMETRY_BIT = 8,
    IntersectionBitKhr = 4096,
    MissBitKhr = 2048,
    RaygenBitKhr = 256,
    TESSELLATION_CONTROL_BIT = 2,
    TESSELLATION_EVALUATION_BIT = 4,
    VERTEX_BIT = 1,
    Vertex = 1,
}

public enum VkShadingRatePaletteEntryNV
{
    NoInvocationsNV = 0,
    _16InvocationsPerPixelNV = 1,
    _8InvocationsPerPixelNV = 2,
    _4InvocationsPerPixelNV = 3,
    _2InvocationsPerPixelNV = 4,
    _1InvocationPerPixelNV = 5,
    _1InvocationPer2X1PixelsNV = 6,
    _1InvocationPer1X2PixelsNV = 7,
    _1InvocationPer2X2PixelsNV = 8,
    _1InvocationPer4X2PixelsNV = 9,
    _1InvocationPer2X4PixelsNV = 10,
    _1InvocationPer4X4PixelsNV = 11,
    MaxEnumNV = int.MaxValue,
}

public enum VkSharingMode
{
    /// <summary>
    /// Exclusive is 0, so default(VkSharingMode) is Exclusive.
    /// </summary>
    Exclusive = 0,
    Concurrent = 1,
    MaxEnum = int.MaxValue,
}

[Flags]
public enum VkSparseImageFormatFlags
{
    None = 0,
    SingleMiptailBit = 1,
    AlignedMipSizeBit = 2,
    NonstandardBlockSizeBit = 4,
    FlagBitsMaxEnum = int.MaxValue,
}

[Flags]
public enum VkSparseMemoryBindFlags
{
    None = 0,
    MetadataBit = 1,
    FlagBitsMaxEnum = int.MaxValue,
}

[Flags]
public enum VkSpirvResourceTypeFlagsEXT
{
    None = 0,
    /// <summary>
    /// Equals the FlagBitsMaxEnumEXT sentinel, so it includes TensorBitARM (512).
    /// </summary>
    AllEXT = int.MaxValue,
    SamplerBitEXT = 1,
    SampledImageBitEXT = 2,
    ReadOnlyImageBitEXT = 4,
    ReadWriteImageBitEXT = 8,
    CombinedSampledImageBitEXT = 16,
    UniformBufferBitEXT = 32,
    ReadOnlyStorageBufferBitEXT = 64,
    ReadWriteStorageBufferBitEXT = 128,
    AccelerationStructureBitEXT = 256,
    TensorBitARM = 512,
    FlagBitsMaxEnumEXT = int.MaxValue,
}

[Flags]
public enum VkStencilFaceFlags
{
    None = 0,
    FrontBit = 1,
    BackBit = 2,
    /// <summary>
    /// FrontAndBack is 3, the OR of FrontBit (1) and BackBit (2).
    /// </summary>
    FrontAndBack = 3,
    FlagBitsMaxEnum = int.MaxValue,
}

public enum VkStencilOp
{
    Keep = 0,
    Zero = 1,
    Replace = 2,
    IncrementAndClamp = 3,
    DecrementAndClamp = 4,
    Invert = 5,
    IncrementAndWrap = 6,
    DecrementAndWrap = 7,
    MaxEnum = int.MaxValue,
}

/*
 * Mirrors the Vulkan 1.2 physical-device properties structure byte for byte, so a pointer to it
 * can be handed to native code that writes the device's limits and capabilities into it. Every
 * field has an explicit offset and the struct is pinned at 736 bytes, so the layout never depends
 * on the runtime's own packing choices. The constructor stamps the structure-type tag and gives a
 * starting value to every field except the two fixed text buffers. Further structures can be
 * linked behind this one through the Next pointer chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The last field begins at 728, and the declared 736 keeps the total a multiple of 8. That matches
/// the 8-byte offsets used for Next and MaxTimelineSemaphoreValueDifference, so arrays of this
/// struct stay aligned.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 736)]
public struct VkPhysicalDeviceVulkan12Properties
{
    /// <summary>
    /// The tag at offset 0 tells native code which structure it is reading. Being readonly, it is
    /// set only by the constructor. A value made with default(...) or as a fresh array element
    /// skips that constructor and leaves the tag at its zero value.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// Next starts at 8 rather than 4, leaving a 4-byte gap after the tag so the pointer sits on an
    /// 8-byte boundary. It links the next structure in a chain, and null ends the chain.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkDriverId DriverID;

    /// <summary>
    /// Inline 256-byte buffer spanning offsets 20 through 275, so DriverInfo starts at 20 + 256 =
    /// 276. Vulkan writes it as null-terminated UTF-8, so a reader stops at the first zero byte and
    /// never scans past index 255.
    /// </summary>
    [FieldOffset(20)]
    public unsafe fixed byte DriverName[256];

    /// <summary>
    /// Second 256-byte buffer, 276 through 531, ending just before ConformanceVersion at 532. The
    /// constructor assigns neither buffer.
    /// </summary>
    [FieldOffset(276)]
    public unsafe fixed byte DriverInfo[256];

    [FieldOffset(532)]
    public VkConformanceVersion ConformanceVersion;

    [FieldOffset(536)]
    public VkShaderFloatControlsIndependence DenormBehaviorIndependence;

    [FieldOffset(540)]
    public VkShaderFloatControlsIndependence RoundingModeIndependence;

    /// <summary>
    /// Fifteen float-control flags, one 4-byte Bool32 each, run from 544 to 600. They cover five
    /// behaviours, each in 16-, 32- and 64-bit form, in that order. So each group spans 12 bytes,
    /// e.g. this group sits at 544, 548 and 552.
    /// </summary>
    [FieldOffset(544)]
    public Bool32 ShaderSignedZeroInfNanPreserveFloat16;

    [FieldOffset(548)]
    public Bool32 ShaderSignedZeroInfNanPreserveFloat32;

    [FieldOffset(552)]
    public Bool32 ShaderSignedZeroInfNanPreserveFloat64;

    [FieldOffset(556)]
    public Bool32 ShaderDenormPreserveFloat16;

    [FieldOffset(560)]
    public Bool32 ShaderDenormPreserveFloat32;

    [FieldOffset(564)]
    public Bool32 ShaderDenormPreserveFloat64;

    [FieldOffset(568)]
    public Bool32 ShaderDenormFlushToZeroFloat16;

    [FieldOffset(572)]
    public Bool32 ShaderDenormFlushToZeroFloat32;

    [FieldOffset(576)]
    public Bool32 ShaderDenormFlushToZeroFloat64;

    [FieldOffset(580)]
    public Bool32 ShaderRoundingModeRTEFloat16;

    [FieldOffset(584)]
    public Bool32 ShaderRoundingModeRTEFloat32;

    [FieldOffset(588)]
    public Bool32 ShaderRoundingModeRTEFloat64;

    [FieldOffset(592)]
    public Bool32 ShaderRoundingModeRTZFloat16;

    [FieldOffset(596)]
    public Bool32 ShaderRoundingModeRTZFloat32;

    [FieldOffset(600)]
    public Bool32 ShaderRoundingModeRTZFloat64;

    [FieldOffset(604)]
    public int MaxUpdateAfterBindDescriptorsInAllPools;

    [FieldOffset(608)]
    public Bool32 ShaderUniformBufferArrayNonUniformIndexingNative;

    [FieldOffset(612)]
    public Bool32 ShaderSampledImageArrayNonUniformIndexingNative;

    [FieldOffset(616)]
    public Bool32 ShaderStorageBufferArrayNonUniformIndexingNative;

    [FieldOffset(620)]
    public Bool32 ShaderStorageImageArrayNonUniformIndexingNative;

    [FieldOffset(624)]
    public Bool32 ShaderInputAttachmentArrayNonUniformIndexingNative;

    [FieldOffset(628)]
    public Bool32 RobustBufferAccessUpdateAfterBind;

    [FieldOffset(632)]
    public Bool32 QuadDivergentImplicitLod;

    /// <summary>
    /// Seven per-stage limits, 636 through 660, are followed by eight per-set limits, 664 through
    /// 692, all 4-byte ints laid out in declaration order.
    /// </summary>
    [FieldOffset(636)]
    public int MaxPerStageDescriptorUpdateAfterBindSamplers;

    [FieldOffset(640)]
    public int MaxPerStageDescriptorUpdateAfterBindUniformBuffers;

    [FieldOffset(644)]
    public int MaxPerStageDescriptorUpdateAfterBindStorageBuffers;

    [FieldOffset(648)]
    public int MaxPerStageDescriptorUpdateAfterBindSampledImages;

    [FieldOffset(652)]
    public int MaxPerStageDescriptorUpdateAfterBindStorageImages;

    [FieldOffset(656)]
    public int MaxPerStageDescriptorUpdateAfterBindInputAttachments;

    [FieldOffset(660)]
    public int MaxPerStageUpdateAfterBindResources;

    [FieldOffset(664)]
    public int MaxDescriptorSetUpdateAfterBindSamplers;

    [FieldOffset(668)]
    public int MaxDescriptorSetUpdateAfterBindUniformBuffers;

    [FieldOffset(672)]
    public int MaxDescriptorSetUpdateAfterBindUniformBuffersDynamic;

    [FieldOffset(676)]
    public int MaxDescriptorSetUpdateAfterBindStorageBuffers;

    [FieldOffset(680)]
    public int MaxDescriptorSetUpdateAfterBindStorageBuffersDynamic;

    [FieldOffset(684)]
    public int MaxDescriptorSetUpdateAfterBindSampledImages;

    [FieldOffset(688)]
    public int MaxDescriptorSetUpdateAfterBindStorageImages;

    [FieldOffset(692)]
    public int MaxDescriptorSetUpdateAfterBindInputAttachments;

    [FieldOffset(696)]
    public VkResolveModeFlags SupportedDepthResolveModes;

    [FieldOffset(700)]
    public VkResolveModeFlags SupportedStencilResolveModes;

    [FieldOffset(704)]
    public Bool32 IndependentResolveNone;

    [FieldOffset(708)]
    public Bool32 IndependentResolve;

    [FieldOffset(712)]
    public Bool32 FilterMinmaxSingleComponentFormats;

    [FieldOffset(716)]
    public Bool32 FilterMinmaxImageComponentMapping;

    /// <summary>
    /// Pointer-sized field at the 8-byte-aligned offset 720. The next field starts at 728, leaving
    /// 8 bytes for this one.
    /// </summary>
    [FieldOffset(720)]
    public nint MaxTimelineSemaphoreValueDifference;

    [FieldOffset(728)]
    public VkSampleCountFlags FramebufferIntegerColorSampleCounts;

    /// <summary>
    /// Creates a new VkPhysicalDeviceVulkan12Properties.
    /// </summary>
    public unsafe VkPhysicalDeviceVulkan12Properties()
    {
        // A parameterless struct constructor runs for new(), but not for default(...) or array
        // allocation, so this is the only path that fills in the tag. Starting Next at null gives
        // a fresh value an empty chain.
        this.Next = default(void*);
        this.DriverID = default(VkDriverId);
        this.ConformanceVersion = default(VkConformanceVersion);
        // These two start at _32BitOnly rather than their type's default, unlike the other
        // enum-typed fields, which start at default(...) or None.
        this.DenormBehaviorIndependence = VkShaderFloatControlsIndependence._32BitOnly;
        this.RoundingModeIndependence = VkShaderFloatControlsIndependence._32BitOnly;
        this.ShaderSignedZeroInfNanPreserveFloat16 = default(Bool32);
        this.ShaderSignedZeroInfNanPreserveFloat32 = default(Bool32);
        this.ShaderSignedZeroInfNanPreserveFloat64 = default(Bool32);
        this.ShaderDenormPreserveFloat16 = default(Bool32);
        this.ShaderDenormPreserveFloat32 = default(Bool32);
        this.ShaderDenormPreserveFloat64 = default(Bool32);
        this.ShaderDenormFlushToZeroFloat16 = default(Bool32);
        this.ShaderDenormFlushToZeroFloat32 = default(Bool32);
        this.ShaderDenormFlushToZeroFloat64 = default(Bool32);
        this.ShaderRoundingModeRTEFloat16 = default(Bool32);
        this.ShaderRoundingModeRTEFloat32 = default(Bool32);
        this.ShaderRoundingModeRTEFloat64 = default(Bool32);
        this.ShaderRoundingModeRTZFloat16 = default(Bool32);
        this.ShaderRoundingModeRTZFloat32 = default(Bool32);
        this.ShaderRoundingModeRTZFloat64 = default(Bool32);
        this.MaxUpdateAfterBindDescriptorsInAllPools = 0;
        this.ShaderUniformBufferArrayNonUniformIndexingNative = default(Bool32);
        this.ShaderSampledImageArrayNonUniformIndexingNative = default(Bool32);
        this.ShaderStorageBufferArrayNonUniformIndexingNative = default(Bool32);
        this.ShaderStorageImageArrayNonUniformIndexingNative = default(Bool32);
        this.ShaderInputAttachmentArrayNonUniformIndexingNative = default(Bool32);
        this.RobustBufferAccessUpdateAfterBind = default(Bool32);
        this.QuadDivergentImplicitLod = default(Bool32);
        this.MaxPerStageDescriptorUpdateAfterBindSamplers = 0;
        this.MaxPerStageDescriptorUpdateAfterBindUniformBuffers = 0;
        this.MaxPerStageDescriptorUpdateAfterBindStorageBuffers = 0;
        this.MaxPerStageDescriptorUpdateAfterBindSampledImages = 0;
        this.MaxPerStageDescriptorUpdateAfterBindStorageImages = 0;
        this.MaxPerStageDescriptorUpdateAfterBindInputAttachments = 0;
        this.MaxPerStageUpdateAfterBindResources = 0;
        this.MaxDescriptorSetUpdateAfterBindSamplers = 0;
        this.MaxDescriptorSetUpdateAfterBindUniformBuffers = 0;
        this.MaxDescriptorSetUpdateAfterBindUniformBuffersDynamic = 0;
        this.MaxDescriptorSetUpdateAfterBindStorageBuffers = 0;
        this.MaxDescriptorSetUpdateAfterBindStorageBuffersDynamic = 0;
        this.MaxDescriptorSetUpdateAfterBindSampledImages = 0;
        this.MaxDescriptorSetUpdateAfterBindStorageImages = 0;
        this.MaxDescriptorSetUpdateAfterBindInputAttachments = 0;
        this.SupportedDepthResolveModes = VkResolveModeFlags.None;
        this.SupportedStencilResolveModes = VkResolveModeFlags.None;
        this.IndependentResolveNone = default(Bool32);
        this.IndependentResolve = default(Bool32);
        this.FilterMinmaxSingleComponentFormats = default(Bool32);
        this.FilterMinmaxImageComponentMapping = default(Bool32);
        this.MaxTimelineSemaphoreValueDifference = 0;
        this.FramebufferIntegerColorSampleCounts = VkSampleCountFlags.None;
        // The tag is written last, after all other fields. Since the field is readonly, this
        // constructor is the only place that can assign it.
        this.sType = VkStructureType.PhysicalDeviceVulkan12Properties;
    }
}

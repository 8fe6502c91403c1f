#pragma warning disable 1591
#pragma warning disable 0169
using Ellatix.Logging;
using Ellatix.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Explicit offsets and sizes here assume 8-byte pointers and must match the native layout byte for
/// byte. The last Bool32 ends at 140, and 4 bytes of tail padding bring the size to 144 so arrays
/// of this record keep 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
public unsafe struct VkPhysicalDeviceVulkan14Properties
{
    /// <summary>
    /// The structure type tag is readonly and is set only by the parameterless constructor. A
    /// record made with default(...) or in a new array skips that constructor, so its tag stays
    /// zero and the driver will not recognise it.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <summary>
    /// Offsets 4 to 7 are padding, so this 8-byte pointer starts on an 8-byte boundary. The pointer
    /// heads an optional chain of further tagged records, and null ends the chain.
    /// </summary>
    [FieldOffset(8)]
    public void* Next;
    /// <summary>
    /// <para>number of bits of subpixel precision for screen coordinates when rasterizing <language
    /// ref="VK_LINE_RASTERIZATION_MODE_BRESENHAM"/> and <language
    /// ref="VK_LINE_RASTERIZATION_MODE_RECTANGULAR_SMOOTH"/> lines.</para>
    /// </summary>
    [FieldOffset(16)]
    public int LineSubPixelPrecisionBits;
    /// <summary>
    /// <para>the maximum vertex attribute divisor value supported by the implementation.</para>
    /// </summary>
    [FieldOffset(20)]
    public int MaxVertexAttribDivisor;
    /// <summary>
    /// Each Bool32 takes 4 bytes, so the flags that follow sit on consecutive 4-byte offsets with
    /// no gaps.
    /// </summary>
    [FieldOffset(24)]
    public Bool32 SupportsNonZeroFirstInstance;
    /// <summary>
    /// <para>the maximum number of push descriptors that are configured in the physical device.</para>
    /// </summary>
    [FieldOffset(28)]
    public int MaxPushDescriptors;
    [FieldOffset(32)]
    public Bool32 DynamicRenderingLocalReadDepthStencilAttachments;
    [FieldOffset(36)]
    public Bool32 DynamicRenderingLocalReadMultisampledAttachments;
    /// <summary>
    /// <para>whether the implementation performs the multisample coverage test after occlusion
    /// queries are run.</para>
    /// </summary>
    [FieldOffset(40)]
    public Bool32 EarlyFragmentMultisampleCoverageAfterSampleCounting;
    /// <summary>
    /// <para>whether the implementation performs the sample mask test before occlusion queries
    /// are run.</para>
    /// </summary>
    [FieldOffset(44)]
    public Bool32 EarlyFragmentSampleMaskTestBeforeSampleCounting;
    [FieldOffset(48)]
    public Bool32 DepthStencilSwizzleOneSupport;
    /// <summary>
    /// <para>whether polygon point size control is supported.</para>
    /// </summary>
    [FieldOffset(52)]
    public Bool32 PolygonModePointSize;
    [FieldOffset(56)]
    public Bool32 NonStrictSinglePixelWideLinesUseParallelogram;
    [FieldOffset(60)]
    public Bool32 NonStrictWideLinesUseParallelogram;
    /// <summary>
    /// <para><language ref="VkBool32"/> which indicates whether block texel view compatible
    /// textures support multiple layers for a given image. If <language ref="VK_TRUE"/>,
    /// <emphasis>block texel view compatible</emphasis> textures may have multiple layers
    /// for a given image.</para>
    /// </summary>
    [FieldOffset(64)]
    public Bool32 BlockTexelViewCompatibleMultipleLayers;
    /// <summary>
    /// This int at 68 is followed directly by a Bool32 at 72, so no padding is needed between them.
    /// </summary>
    [FieldOffset(68)]
    public int MaxCombinedImageSamplerDescriptorCount;
    /// <summary>
    /// <para>whether the implementation, when using quad fragment shading rate, will clamp
    /// combiner inputs that have a fragment width and height greater than 2 to a fragment
    /// size of 2.</para>
    /// </summary>
    [FieldOffset(72)]
    public Bool32 FragmentShadingRateClampCombinerInputs;
    /// <summary>
    /// <para>a <see cref="VkPipelineRobustnessBufferBehavior"/> value specifying the default
    /// robustness behavior of storage buffers.</para>
    /// </summary>
    [FieldOffset(76)]
    public VkPipelineRobustnessBufferBehavior DefaultRobustnessStorageBuffers;
    /// <summary>
    /// <para>a <see cref="VkPipelineRobustnessBufferBehavior"/> value specifying the default
    /// robustness behavior of uniform buffers.</para>
    /// </summary>
    [FieldOffset(80)]
    public VkPipelineRobustnessBufferBehavior DefaultRobustnessUniformBuffers;
    /// <summary>
    /// <para>a <see cref="VkPipelineRobustnessBufferBehavior"/> value specifying the default
    /// robustness behavior of vertex inputs.</para>
    /// </summary>
    [FieldOffset(84)]
    public VkPipelineRobustnessBufferBehavior DefaultRobustnessVertexInputs;
    /// <summary>
    /// <para>a <see cref="VkPipelineRobustnessImageBehavior"/> value specifying the default
    /// robustness behavior of images, both textures and storage images.</para>
    /// </summary>
    [FieldOffset(88)]
    public VkPipelineRobustnessImageBehavior DefaultRobustnessImages;
    /// <summary>
    /// <para>number of copy source-supported image layouts in the following <paramref name="pCopySrcLayouts"/>
    /// array.</para>
    /// </summary>
    [FieldOffset(92)]
    public int CopySrcLayoutCount;
    /// <summary>
    /// <para><paramref name="pCopySrcLayouts"/> is a pointer to an array of <see cref="VkImageLayout"/>
    /// values specifying layouts supported for <language ref="VK_IMAGE_LAYOUT_GENERAL"/>
    /// layout in copy sources.</para>
    /// </summary>
    [FieldOffset(96)]
    public VkImageLayout* CopySrcLayouts;
    /// <summary>
    /// <para>number of copy destination-supported image layouts in the following <paramref
    /// name="pCopyDstLayouts"/> array.</para>
    /// </summary>
    [FieldOffset(104)]
    public int CopyDstLayoutCount;
    /// <summary>
    /// <para>pCopyDstLayouts is a pointer to an array of <see cref="VkImageLayout"/> values
    /// specifying layouts supported for <language ref="VK_IMAGE_LAYOUT_GENERAL"/> layout
    /// in copy destinations.</para>
    /// </summary>
    [FieldOffset(112)]
    public VkImageLayout* CopyDstLayouts;
    /// <summary>
    /// <para>an array of size <language ref="VK_UUID_SIZE"/>, which uniquely identifies the
    /// current implementation's optimal tiling layout for images.</para>
    /// </summary>
    [FieldOffset(120)]
    public fixed byte OptimalTilingLayoutUUID[16];
    /// <summary>
    /// The 16-byte identifier above fills offsets 120 to 135, which places this flag at 136.
    /// </summary>
    [FieldOffset(136)]
    public Bool32 IdenticalMemoryTypeRequirements;
    public VkPhysicalDeviceVulkan14Properties(
    )
    {
        // The driver fills this record when it is queried. These values are only starting points,
        // and all but the four robustness fields below are zero.
        Next = default;
        LineSubPixelPrecisionBits = default;
        MaxVertexAttribDivisor = default;
        SupportsNonZeroFirstInstance = default;
        MaxPushDescriptors = default;
        DynamicRenderingLocalReadDepthStencilAttachments = default;
        DynamicRenderingLocalReadMultisampledAttachments = default;
        EarlyFragmentMultisampleCoverageAfterSampleCounting = default;
        EarlyFragmentSampleMaskTestBeforeSampleCounting = default;
        DepthStencilSwizzleOneSupport = default;
        PolygonModePointSize = default;
        NonStrictSinglePixelWideLinesUseParallelogram = default;
        NonStrictWideLinesUseParallelogram = default;
        BlockTexelViewCompatibleMultipleLayers = default;
        MaxCombinedImageSamplerDescriptorCount = default;
        FragmentShadingRateClampCombinerInputs = default;
        // These four robustness fields are given named device-default values instead of being left
        // to default.
        DefaultRobustnessStorageBuffers = VkPipelineRobustnessBufferBehavior.DeviceDefault;
        DefaultRobustnessUniformBuffers = VkPipelineRobustnessBufferBehavior.DeviceDefault;
        DefaultRobustnessVertexInputs = VkPipelineRobustnessBufferBehavior.DeviceDefault;
        DefaultRobustnessImages = VkPipelineRobustnessImageBehavior.DeviceDefault;
        // The two layout pointers are paired with their counts, and each pointer addresses that
        // many VkImageLayout values. The count at 104 is followed by 4 bytes of padding before the
        // pointer at 112.
        CopySrcLayoutCount = default;
        CopySrcLayouts = default;
        CopyDstLayoutCount = default;
        CopyDstLayouts = default;
        IdenticalMemoryTypeRequirements = default;
        // The tag is assigned in the constructor because it is readonly. It must name this exact
        // record type for the chain through Next to be read correctly.
        sType = VkStructureType.PhysicalDeviceVulkan14Properties;
    }
}
/// <summary>
/// This has the same 16-byte header as the record above: the tag at 0, padding, and Next at 8. The
/// three flags fill offsets 16 to 27, and the size is padded to 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceVulkanMemoryModelFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><language ref="VkBool32"/> indicating whether the <emphasis>Vulkan Memory
    /// Model</emphasis> is supported.</para></summary>
    [FieldOffset(16)]
    public Bool32 VulkanMemoryModel;
    /// <summary><para><language ref="VkBool32"/> indicating whether the <emphasis>Vulkan Memory
    /// Model</emphasis> can use <code>Device</code> scope synchronization.</para></summary>
    [FieldOffset(20)]
    public Bool32 VulkanMemoryModelDeviceScope;
    /// <summary><para><language ref="VkBool32"/> specifying whether the <emphasis>Vulkan Memory
    /// Model</emphasis> can use availability and visibility chains with more than one element.</para></summary>
    [FieldOffset(24)]
    public Bool32 VulkanMemoryModelAvailabilityVisibilityChains;
    public VkPhysicalDeviceVulkanMemoryModelFeatures(
    )
    {
        Next = default;
        VulkanMemoryModel = default;
        VulkanMemoryModelDeviceScope = default;
        VulkanMemoryModelAvailabilityVisibilityChains = default;
        sType = VkStructureType.PhysicalDeviceVulkanMemoryModelFeatures;
    }
}
/// <summary>
/// After the header, four 4-byte flags fill offsets 16 to 31 exactly, so there is no tail padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceWorkgroupMemoryExplicitLayoutFeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><inlinecode>workgroupMemoryExplicitLayout</inlinecode> indicates whether
    /// enabling explicit memory layout for workgroup memory in shaders is supported.</para></summary>
    [FieldOffset(16)]
    public Bool32 WorkgroupMemoryExplicitLayout;
    [FieldOffset(20)]
    public Bool32 WorkgroupMemoryExplicitLayoutScalarBlockLayout;
    /// <summary><para><inlinecode>workgroupMemoryExplicitLayout8BitAccess</inlinecode> indicates
    /// whether enabling explicit memory layout for workgroup memory with 8-bit access is
    /// supported.</para></summary>
    [FieldOffset(24)]
    public Bool32 WorkgroupMemoryExplicitLayout8BitAccess;
    /// <summary><para><inlinecode>workgroupMemoryExplicitLayout16BitAccess</inlinecode> indicates
    /// whether enabling explicit memory layout for workgroup memory with 16-bit access is
    /// supported.</para></summary>
    [FieldOffset(28)]
    public Bool32 WorkgroupMemoryExplicitLayout16BitAccess;
    public VkPhysicalDeviceWorkgroupMemoryExplicitLayoutFeaturesKHR(
    )
    {
        Next = default;
        WorkgroupMemoryExplicitLayout = default;
        WorkgroupMemoryExplicitLayoutScalarBlockLayout = default;
        WorkgroupMemoryExplicitLayout8BitAccess = default;
        WorkgroupMemoryExplicitLayout16BitAccess = default;
        sType = VkStructureType.PhysicalDeviceWorkgroupMemoryExplicitLayoutFeaturesKHR;
    }
}
/// <summary>
/// One flag at 16 ends at 20, and the size is padded to 24 to keep 8-byte alignment. The next four
/// records use the same layout.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceYCbCr2Plane444FormatsFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><inlinecode>ycbcr2plane444Formats</inlinecode> indicates that two-plane
    /// 4:4:4 (non-subsampled) YCbCr images must be supported.</para></summary>
    [FieldOffset(16)]
    public Bool32 Ycbcr2plane444Formats;
    public VkPhysicalDeviceYCbCr2Plane444FormatsFeaturesEXT(
    )
    {
        Next = default;
        Ycbcr2plane444Formats = default;
        sType = VkStructureType.PhysicalDeviceYCbCr2Plane444FormatsFeaturesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceYCbCrDegammaFeaturesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><language ref="VkBool32"/> indicating whether degamma is supported.</para></summary>
    [FieldOffset(16)]
    public Bool32 YcbcrDegamma;
    public VkPhysicalDeviceYCbCrDegammaFeaturesQCOM(
    )
    {
        Next = default;
        YcbcrDegamma = default;
        sType = VkStructureType.PhysicalDeviceYCbCrDegammaFeaturesQCOM;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceYCbCrImageArraysFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><language ref="VkBool32"/> which indicates whether image views may be
    /// created with <emphasis><language ref="VkSamplerYcbcrConversion"/></emphasis> specified,
    /// for images which also have more than one array layer. If <language ref="VK_TRUE"/>,
    /// image views with <emphasis><language ref="VkSamplerYcbcrConversion"/></emphasis>
    /// specified may be used with arrayed images. If <language ref="VK_FALSE"/>, image
    /// views with <emphasis><language ref="VkSamplerYcbcrConversion"/></emphasis> must have
    /// the <code>viewType</code> of <language ref="VK_IMAGE_VIEW_TYPE_2D"/> and subresourceRange.layerCount
    /// of 1, and must be used with images created without the <language ref="VK_IMAGE_CREATE_2D_ARRAY_COMPATIBLE_BIT"/>.</para></summary>
    [FieldOffset(16)]
    public Bool32 YcbcrImageArrays;
    public VkPhysicalDeviceYCbCrImageArraysFeaturesEXT(
    )
    {
        Next = default;
        YcbcrImageArrays = default;
        sType = VkStructureType.PhysicalDeviceYCbCrImageArraysFeaturesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceZeroInitializeDeviceMemoryFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><language ref="VkBool32"/> indicating whether device memory allocations
    /// will be zero initialized by default.</para></summary>
    [FieldOffset(16)]
    public Bool32 ZeroInitializeDeviceMemory;
    public VkPhysicalDeviceZeroInitializeDeviceMemoryFeaturesEXT(
    )
    {
        Next = default;
        ZeroInitializeDeviceMemory = default;
        sType = VkStructureType.PhysicalDeviceZeroInitializeDeviceMemoryFeaturesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceZeroInitializeWorkgroupMemoryFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><inlinecode>shaderZeroInitializeWorkgroupMemory</inlinecode> indicates
    /// whether the implementation supports initialization of variables in the <inlinecode>Workgroup</inlinecode>
    /// storage class with OpConstantNull.</para></summary>
    [FieldOffset(16)]
    public Bool32 ShaderZeroInitializeWorkgroupMemory;
    public VkPhysicalDeviceZeroInitializeWorkgroupMemoryFeatures(
    )
    {
        Next = default;
        ShaderZeroInitializeWorkgroupMemory = default;
        sType = VkStructureType.PhysicalDeviceZeroInitializeWorkgroupMemoryFeatures;
    }
}
/// <summary>
/// This holds three optional 8-byte inputs after the header, and each may be null.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPipelineBinaryCreateInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><paramref name="pKeysAndDataInfo"/> is <language ref="VK_NULL_HANDLE"/>
    /// or a pointer to an instance of <see cref="VkPipelineBinaryKeysAndDataKHR"/> structure
    /// specifying the initial data.</para></summary>
    [FieldOffset(16)]
    public VkPipelineBinaryKeysAndDataKHR* KeysAndDataInfo;
    /// <summary><para><paramref name="pipeline"/> is <language ref="VK_NULL_HANDLE"/> or a
    /// valid <see cref="VkPipeline"/> handle specifying a pipeline from which to create
    /// binaries.</para></summary>
    [FieldOffset(24)]
    public VkPipeline Pipeline;
    /// <summary><para><code>pPipelineCreateInfo</code> is <language ref="VK_NULL_HANDLE"/>
    /// or a pointer to an instance of <see cref="VkPipelineCreateInfoKHR"/> structure specifying
    /// the pipeline create info.</para></summary>
    [FieldOffset(32)]
    public VkPipelineCreateInfoKHR* PipelineCreateInfo;
    /// <summary>
    /// All three inputs start as null or as a default handle, so the caller sets whichever source
    /// the binaries should come from.
    /// </summary>
    public VkPipelineBinaryCreateInfoKHR(
    )
    {
        Next = default;
        KeysAndDataInfo = default;
        Pipeline = default;
        PipelineCreateInfo = default;
        sType = VkStructureType.PipelineBinaryCreateInfoKHR;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPipelineBinaryDataInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><paramref name="pipelineBinary"/> is a <see cref="VkPipelineBinaryKHR"/>
    /// object from which to retrieve the binary data.</para></summary>
    [FieldOffset(16)]
    public VkPipelineBinaryKHR PipelineBinary;
    public VkPipelineBinaryDataInfoKHR(
    )
    {
        Next = default;
        PipelineBinary = default;
        sType = VkStructureType.PipelineBinaryDataInfoKHR;
    }
}
/// <summary>
/// This record has no tag and no Next pointer, so it cannot be placed in a chain. Data should point
/// to at least DataSize bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct VkPipelineBinaryDataKHR
{
    [FieldOffset(0)]
    public nuint DataSize;
    [FieldOffset(8)]
    public void* Data;
    public VkPipelineBinaryDataKHR(
    )
    {
        DataSize = default;
        Data = default;
    }
}
/// <summary>
/// The 4-byte count at 16 is followed by 4 bytes of padding, so the pointer starts at 24.
/// PipelineBinaries addresses PipelineBinaryCount handles.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPipelineBinaryHandlesInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public int PipelineBinaryCount;
    [FieldOffset(24)]
    public VkPipelineBinaryKHR* PipelineBinaries;
    public VkPipelineBinaryHandlesInfoKHR(
    )
    {
        Next = default;
        PipelineBinaryCount = default;
        PipelineBinaries = default;
        sType = VkStructureType.PipelineBinaryHandlesInfoKHR;
    }
}
/// <summary>
/// The layout matches the handles record above: the count at 16, padding, and the pointer at 24.
/// The pointer may be null, and otherwise it addresses BinaryCount handles.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPipelineBinaryInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    /// <summary><para><paramref name="binaryCount"/> is the number of binaries associated with
    /// this pipeline.</para></summary>
    [FieldOffset(16)]
    public int BinaryCount;
    /// <summary><para><paramref name="pPipelineBinaries"/> is <language ref="VK_NULL_HANDLE"/>
    /// or a pointer to list of <paramref name="binaryCount"/> valid <see cref="VkPipelineBinaryKHR"/>
    /// objects specifying pipeline binaries to use when creating a pipeline.</para></summary>
    [FieldOffset(24)]
    public VkPipelineBinaryKHR* PipelineBinaries;
    public VkPipelineBinaryInfoKHR(
    )
    {
        Next = default;
        BinaryCount = default;
        PipelineBinaries = default;
        sType = VkStructureType.PipelineBinaryInfoKHR;
    }
}
/// <summary>
/// The 32-byte key buffer fills offsets 20 to 51. KeySize gives how many of those bytes are
/// meaningful. The size is padded from 52 to 56.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkPipelineBinaryKeyKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public int KeySize;
    [FieldOffset(20)]
    public fixed byte Key[32];
    /// <summary>
    /// Key is not assigned here, so C# zero-fills it. A new key therefore has KeySize 0 and all 32
    /// key bytes zero.
    /// </summary>
    public VkPipelineBinaryKeyKHR(
    )
    {
        Next = default;
        KeySize = default;
        sType = VkStructureType.PipelineBinaryKeyKHR;
    }
}
/// <summary>
/// This record has no tag. BinaryCount is followed by 4 bytes of padding. Both arrays are expected
/// to hold BinaryCount entries, matched by index.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPipelineBinaryKeysAndDataKHR
{
    [FieldOffset(0)]
    public int BinaryCount;
    [FieldOffset(8)]
    public VkPipelineBinaryKeyKHR* PipelineBinaryKeys;
    [FieldOffset(16)]
    public VkPipelineBinaryDataKHR* PipelineBinaryData;
    public VkPipelineBinaryKeysAndDataKHR(
    )
    {
        BinaryCount = default;
        PipelineBinaryKeys = default;
        PipelineBinaryData = default;
    }
}
/// <summary>
/// Flags is 4 bytes at 16 and is followed by padding, so the native-sized length starts at 24.
/// InitialData should point to InitialDataSize bytes, and a size of zero means no initial data.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPipelineCacheCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public VkPipelineCacheCreateFlags Flags;
    [FieldOffset(24)]
    public nuint InitialDataSize;
    [FieldOffset(32)]
    public void* InitialData;
    public VkPipelineCacheCreateInfo(
    )
    {
        Next = default;
        Flags = VkPipelineCacheCreateFlags.None;
        InitialDataSize = default;
        InitialData = default;
        sType = VkStructureType.PipelineCacheCreateInfo;
    }
}
/// <summary>
/// This layout has no pointers, so it only needs 4-byte alignment. The three-component version at
/// 16 takes 12 bytes, which gives a size of 28 with no padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct VkPipelineCacheHeaderVersionDataGraphQCOM
{
    [FieldOffset(0)]
    public int HeaderSize;
    [FieldOffset(4)]
    public VkPipelineCacheHeaderVersion HeaderVersion;
    [FieldOffset(8)]
    public VkDataGraphModelCacheTypeQCOM CacheType;
    [FieldOffset(12)]
    public int CacheVersion;
    [FieldOffset(16)]
    public uint3 ToolchainVersion;
    public VkPipelineCacheHeaderVersionDataGraphQCOM(
    )
    {
        HeaderSize = default;
        HeaderVersion = default;
        // This is the only field given a named value. HeaderVersion is left at zero by default
        // rather than set to a named version, so the caller must fill it.
        CacheType = VkDataGraphModelCacheTypeQCOM.GenericBinaryQCOM;
        CacheVersion = default;
        ToolchainVersion = default;
    }
}
/// <summary>
/// A 16-byte header of four 4-byte fields is followed by the 16-byte identifier, for 32 bytes in
/// all.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPipelineCacheHeaderVersionOne
{
    [FieldOffset(0)]
    public int HeaderSize;
    [FieldOffset(4)]
    public VkPipelineCacheHeaderVersion HeaderVersion;
    [FieldOffset(8)]
    public int VendorID;
    [FieldOffset(12)]
    public int DeviceID;
    [FieldOffset(16)]
    public fixed byte PipelineCacheUUID[16];
    /// <summary>
    /// PipelineCacheUUID is not assigned here, so C# zero-fills it.
    /// </summary>
    public VkPipelineCacheHeaderVersionOne(
    )
    {
        HeaderSize = default;
        HeaderVersion = default;
        VendorID = default;
        DeviceID = default;
    }
}
/// <summary>
/// The two premultiplied flags and the overlap mode fill offsets 16 to 27, and the size is padded
/// to 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPipelineColorBlendAdvancedStateCreateInfoEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public Bool32 SrcPremultiplied;
    [FieldOffset(20)]
    public Bool32 DstPremultiplied;
    [FieldOffset(24)]
    public VkBlendOverlapEXT BlendOverlap;
    public VkPipelineColorBlendAdvancedStateCreateInfoEXT(
    )
    {
        Next = default;
        SrcPremultiplied = default;
        DstPremultiplied = default;
        BlendOverlap = VkBlendOverlapEXT.UncorrelatedEXT;
        sType = VkStructureType.PipelineColorBlendAdvancedStateCreateInfoEXT;
    }
}
/// <summary>
/// This record is a plain element with no tag and no Next pointer, and it is meant to be used in
/// the array pointed to by the colour blend state. Its eight 4-byte fields fill 32 bytes exactly.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPipelineColorBlendAttachmentState
{
    [FieldOffset(0)]
    public Bool32 BlendEnable;
    [FieldOffset(4)]
    public VkBlendFactor SrcColorBlendFactor;
    [FieldOffset(8)]
    public VkBlendFactor DstColorBlendFactor;
    [FieldOffset(12)]
    public VkBlendOp ColorBlendOp;
    [FieldOffset(16)]
    public VkBlendFactor SrcAlphaBlendFactor;
    [FieldOffset(20)]
    public VkBlendFactor DstAlphaBlendFactor;
    [FieldOffset(24)]
    public VkBlendOp AlphaBlendOp;
    [FieldOffset(28)]
    public VkColorComponentFlags ColorWriteMask;
    public VkPipelineColorBlendAttachmentState(
    )
    {
        // With ColorWriteMask left at None, no colour components are written for this attachment.
        // Blending is off, and all factors are Zero with Add.
        BlendEnable = default;
        SrcColorBlendFactor = VkBlendFactor.Zero;
        DstColorBlendFactor = VkBlendFactor.Zero;
        ColorBlendOp = VkBlendOp.Add;
        SrcAlphaBlendFactor = VkBlendFactor.Zero;
        DstAlphaBlendFactor = VkBlendFactor.Zero;
        AlphaBlendOp = VkBlendOp.Add;
        ColorWriteMask = VkColorComponentFlags.None;
    }
}
/// <summary>
/// Flags, LogicOpEnable, LogicOp and AttachmentCount fill offsets 16 to 31, so the pointer at 32
/// needs no padding. The four blend constants fill offsets 40 to 55.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkPipelineColorBlendStateCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public VkPipelineColorBlendStateCreateFlags Flags;
    [FieldOffset(20)]
    public Bool32 LogicOpEnable;
    [FieldOffset(24)]
    public VkLogicOp LogicOp;
    [FieldOffset(28)]
    public int AttachmentCount;
    /// <summary>
    /// This should point to AttachmentCount consecutive attachment states.
    /// </summary>
    [FieldOffset(32)]
    public VkPipelineColorBlendAttachmentState* Attachments;
    [FieldOffset(40)]
    public float4 BlendConstants;
    public VkPipelineColorBlendStateCreateInfo(
    )
    {
        Next = default;
        Flags = VkPipelineColorBlendStateCreateFlags.None;
        LogicOpEnable = default;
        // LogicOp starts as Clear, while LogicOpEnable starts off.
        LogicOp = VkLogicOp.Clear;
        AttachmentCount = default;
        Attachments = default;
        BlendConstants = default;
        sType = VkStructureType.PipelineColorBlendStateCreateInfo;
    }
}
/// <summary>
/// The count at 16 is followed by padding, so the pointer starts at 24. ColorWriteEnables should
/// address AttachmentCount Bool32 values.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPipelineColorWriteCreateInfoEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public int AttachmentCount;
    /// <summary><para><paramref name="pColorWriteEnables"/> is a pointer to an array of <language
    /// ref="VkBool32"/> values specifying whether the corresponding <see cref="VkPipelineColorBlendAttachmentState"/> values
    /// for each attachment in the current subpass will be disabled or not.</para></summary>
    [FieldOffset(24)]
    public Bool32* ColorWriteEnables;
    public VkPipelineColorWriteCreateInfoEXT(
    )
    {
        Next = default;
        AttachmentCount = default;
        ColorWriteEnables = default;
        sType = VkStructureType.PipelineColorWriteCreateInfoEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPipelineCompilerControlCreateInfoAMD
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public VkPipelineCompilerControlFlagsAMD CompilerControlFlags;
    public VkPipelineCompilerControlCreateInfoAMD(
    )
    {
        Next = default;
        CompilerControlFlags = VkPipelineCompilerControlFlagsAMD.None;
        sType = VkStructureType.PipelineCompilerControlCreateInfoAMD;
    }
}
/// <summary>
/// The mode, the table-enable flag and the table count fill offsets 20 to 31, which places the
/// table pointer on the 8-byte boundary at 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPipelineCoverageModulationStateCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public VkFlags Flags;
    [FieldOffset(20)]
    public VkCoverageModulationModeNV CoverageModulationMode;
    [FieldOffset(24)]
    public Bool32 CoverageModulationTableEnable;
    [FieldOffset(28)]
    public int CoverageModulationTableCount;
    /// <summary>
    /// This should point to CoverageModulationTableCount floats.
    /// </summary>
    [FieldOffset(32)]
    public float* CoverageModulationTable;
    public VkPipelineCoverageModulationStateCreateInfoNV(
    )
    {
        Next = default;
        Flags = default;
        // The modulation mode starts as NoneNV, and the table starts disabled, empty and null.
        CoverageModulationMode = VkCoverageModulationModeNV.NoneNV;
        CoverageModulationTableEnable = default;
        CoverageModulationTableCount = default;
        CoverageModulationTable = default;
        sType = VkStructureType.PipelineCoverageModulationStateCreateInfoNV;
    }
}
/// <summary>
/// Flags at 16 and the reduction mode at 20 end at 24, which is already 8-aligned, so there is no
/// tail padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPipelineCoverageReductionStateCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public VkFlags Flags;
    [FieldOffset(20)]
    public VkCoverageReductionModeNV CoverageReductionMode;
    public VkPipelineCoverageReductionStateCreateInfoNV(
    )
    {
        Next = default;
        Flags = default;
        // The reduction mode is set to MergeNV rather than left at zero.
        CoverageReductionMode = VkCoverageReductionModeNV.MergeNV;
        sType = VkStructureType.PipelineCoverageReductionStateCreateInfoNV;
    }
}
/// <summary>
/// The enable flag and the location fill offsets 20 to 27, and the size is padded to 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPipelineCoverageToColorStateCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public void* Next;
    [FieldOffset(16)]
    public VkFlags Flags;
    [FieldOffset(20)]
    public Bool32 CoverageToColorEnable;
    [FieldOffset(24)]
    public int CoverageToColorLocation;
    public VkPipelineCoverageToColorStateCreateInfoNV(
    )
    {
        Next = default;
        Flags = default;
        CoverageToColorEnable = default;
        // The location starts at 0 and coverage-to-colour starts disabled.
        CoverageToColorLocation = default;
        sType = VkStructureType.PipelineCoverageToColorStateCreateInfoNV;
    }
}

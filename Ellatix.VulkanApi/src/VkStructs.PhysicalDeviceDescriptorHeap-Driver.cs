/*
 * Mirrors a run of Vulkan physical-device feature and property structures byte for byte, so each
 * can be linked through its Next pointer into a query and read back once the implementation fills
 * it in. Every struct pins each field to an explicit offset and fixes its total size, so all
 * padding is written out rather than left to the marshaller. Each parameterless constructor zeroes
 * the payload and stamps the matching VkStructureType into sType, the one field outside code
 * cannot write. Values made with default, by array allocation or from zeroed memory skip that
 * constructor and keep the enum's zero value in sType, so create them with new. The
 * driver-properties struct also carries two inline 256-byte text buffers.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
namespace Ellatix.VulkanApi;

/// <summary>
/// The header takes 16 bytes: sType at 0, four bytes of padding, then the 8-byte Next pointer at 8.
/// The two 4-byte flags then end exactly at 16 + 4 + 4 = 24, so there is no tail padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDescriptorHeapFeaturesEXT
{

    /// <summary>
    /// Readonly and internal, so only the constructor writes it. A copy taken from default keeps
    /// the enum's zero value here instead of this struct's tag.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// Links the next struct in the chain, and null ends it. The caller owns the memory it points
    /// to and must keep it at a fixed address for as long as the chain is used, because the garbage
    /// collector does not track raw pointers.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DescriptorHeap;

    [FieldOffset(20)]
    public Bool32 DescriptorHeapCaptureReplay;

    /// <summary>
    /// Runs only for an explicit new call. The payload writes just restate zero, and the step that
    /// matters is setting the sType tag.
    /// </summary>
    public unsafe VkPhysicalDeviceDescriptorHeapFeaturesEXT()
    {
        Next = default;
        DescriptorHeap = default;
        DescriptorHeapCaptureReplay = default;
        sType = VkStructureType.PhysicalDeviceDescriptorHeapFeaturesEXT;
    }
}


/// <summary>
/// Size 152 is the last flag at 148 plus 4. The ByteSize64 fields step by 8 from 16 to 120, so each
/// one takes 8 bytes in this layout.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
public struct VkPhysicalDeviceDescriptorHeapPropertiesEXT
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public ByteSize64 SamplerHeapAlignment;

    [FieldOffset(24)]
    public ByteSize64 ResourceHeapAlignment;

    [FieldOffset(32)]
    public ByteSize64 MaxSamplerHeapSize;

    [FieldOffset(40)]
    public ByteSize64 MaxResourceHeapSize;

    [FieldOffset(48)]
    public ByteSize64 MinSamplerHeapReservedRange;

    [FieldOffset(56)]
    public ByteSize64 MinSamplerHeapReservedRangeWithEmbedded;

    [FieldOffset(64)]
    public ByteSize64 MinResourceHeapReservedRange;

    [FieldOffset(72)]
    public ByteSize64 SamplerDescriptorSize;

    [FieldOffset(80)]
    public ByteSize64 ImageDescriptorSize;

    [FieldOffset(88)]
    public ByteSize64 BufferDescriptorSize;

    [FieldOffset(96)]
    public ByteSize64 SamplerDescriptorAlignment;

    [FieldOffset(104)]
    public ByteSize64 ImageDescriptorAlignment;

    [FieldOffset(112)]
    public ByteSize64 BufferDescriptorAlignment;

    [FieldOffset(120)]
    public ByteSize64 MaxPushDataSize;

    /// <summary>
    /// A native-sized count at 128, followed by an int at 136, so this layout gives it 8 bytes, the
    /// same as the pointer.
    /// </summary>
    [FieldOffset(128)]
    public nuint ImageCaptureReplayOpaqueDataSize;

    /// <summary>
    /// Counts are declared as signed int, so a reported value above int.MaxValue would read back as
    /// negative.
    /// </summary>
    [FieldOffset(136)]
    public int MaxDescriptorHeapEmbeddedSamplers;

    [FieldOffset(140)]
    public int SamplerYcbcrConversionCount;

    [FieldOffset(144)]
    public Bool32 SparseDescriptorHeaps;

    [FieldOffset(148)]
    public Bool32 ProtectedDescriptorHeaps;

    /// <summary>
    /// Every payload field starts at zero. After a properties query they hold whatever the
    /// implementation reported.
    /// </summary>
    public unsafe VkPhysicalDeviceDescriptorHeapPropertiesEXT()
    {
        Next = default;
        SamplerHeapAlignment = default;
        ResourceHeapAlignment = default;
        MaxSamplerHeapSize = default;
        MaxResourceHeapSize = default;
        MinSamplerHeapReservedRange = default;
        MinSamplerHeapReservedRangeWithEmbedded = default;
        MinResourceHeapReservedRange = default;
        SamplerDescriptorSize = default;
        ImageDescriptorSize = default;
        BufferDescriptorSize = default;
        SamplerDescriptorAlignment = default;
        ImageDescriptorAlignment = default;
        BufferDescriptorAlignment = default;
        MaxPushDataSize = default;
        ImageCaptureReplayOpaqueDataSize = default;
        MaxDescriptorHeapEmbeddedSamplers = default;
        SamplerYcbcrConversionCount = default;
        SparseDescriptorHeaps = default;
        ProtectedDescriptorHeaps = default;
        sType = VkStructureType.PhysicalDeviceDescriptorHeapPropertiesEXT;
    }
}


/// <summary>
/// A 16-byte header, two 8-byte sizes at 16 and 24, and a native-sized count at 32 give 32 + 8 =
/// 40.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceDescriptorHeapTensorPropertiesARM
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public ByteSize64 TensorDescriptorSize;

    [FieldOffset(24)]
    public ByteSize64 TensorDescriptorAlignment;

    [FieldOffset(32)]
    public nuint TensorCaptureReplayOpaqueDataSize;

    /// <summary>
    /// Like the other constructors, it zeroes the three payload fields and tags the struct. Without
    /// it, the tensor query would see an untagged header.
    /// </summary>
    public unsafe VkPhysicalDeviceDescriptorHeapTensorPropertiesARM()
    {
        Next = default;
        TensorDescriptorSize = default;
        TensorDescriptorAlignment = default;
        TensorCaptureReplayOpaqueDataSize = default;
        sType = VkStructureType.PhysicalDeviceDescriptorHeapTensorPropertiesARM;
    }
}


/// <summary>
/// Twenty 4-byte flags from 16 through 92 fill 16 + 20 × 4 = 96 bytes exactly, with no tail
/// padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 96)]
public struct VkPhysicalDeviceDescriptorIndexingFeatures
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The flags fall into groups: dynamic indexing, non-uniform indexing, update-after-bind, then
    /// binding behaviours. Read them after a features query, and set them before device creation to
    /// request them.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 ShaderInputAttachmentArrayDynamicIndexing;

    [FieldOffset(20)]
    public Bool32 ShaderUniformTexelBufferArrayDynamicIndexing;

    [FieldOffset(24)]
    public Bool32 ShaderStorageTexelBufferArrayDynamicIndexing;

    [FieldOffset(28)]
    public Bool32 ShaderUniformBufferArrayNonUniformIndexing;

    [FieldOffset(32)]
    public Bool32 ShaderSampledImageArrayNonUniformIndexing;

    [FieldOffset(36)]
    public Bool32 ShaderStorageBufferArrayNonUniformIndexing;

    [FieldOffset(40)]
    public Bool32 ShaderStorageImageArrayNonUniformIndexing;

    [FieldOffset(44)]
    public Bool32 ShaderInputAttachmentArrayNonUniformIndexing;

    [FieldOffset(48)]
    public Bool32 ShaderUniformTexelBufferArrayNonUniformIndexing;

    [FieldOffset(52)]
    public Bool32 ShaderStorageTexelBufferArrayNonUniformIndexing;

    [FieldOffset(56)]
    public Bool32 DescriptorBindingUniformBufferUpdateAfterBind;

    [FieldOffset(60)]
    public Bool32 DescriptorBindingSampledImageUpdateAfterBind;

    [FieldOffset(64)]
    public Bool32 DescriptorBindingStorageImageUpdateAfterBind;

    [FieldOffset(68)]
    public Bool32 DescriptorBindingStorageBufferUpdateAfterBind;

    [FieldOffset(72)]
    public Bool32 DescriptorBindingUniformTexelBufferUpdateAfterBind;

    [FieldOffset(76)]
    public Bool32 DescriptorBindingStorageTexelBufferUpdateAfterBind;

    [FieldOffset(80)]
    public Bool32 DescriptorBindingUpdateUnusedWhilePending;

    [FieldOffset(84)]
    public Bool32 DescriptorBindingPartiallyBound;

    [FieldOffset(88)]
    public Bool32 DescriptorBindingVariableDescriptorCount;

    [FieldOffset(92)]
    public Bool32 RuntimeDescriptorArray;

    public unsafe VkPhysicalDeviceDescriptorIndexingFeatures()
    {
        Next = default;
        ShaderInputAttachmentArrayDynamicIndexing = default;
        ShaderUniformTexelBufferArrayDynamicIndexing = default;
        ShaderStorageTexelBufferArrayDynamicIndexing = default;
        ShaderUniformBufferArrayNonUniformIndexing = default;
        ShaderSampledImageArrayNonUniformIndexing = default;
        ShaderStorageBufferArrayNonUniformIndexing = default;
        ShaderStorageImageArrayNonUniformIndexing = default;
        ShaderInputAttachmentArrayNonUniformIndexing = default;
        ShaderUniformTexelBufferArrayNonUniformIndexing = default;
        ShaderStorageTexelBufferArrayNonUniformIndexing = default;
        DescriptorBindingUniformBufferUpdateAfterBind = default;
        DescriptorBindingSampledImageUpdateAfterBind = default;
        DescriptorBindingStorageImageUpdateAfterBind = default;
        DescriptorBindingStorageBufferUpdateAfterBind = default;
        DescriptorBindingUniformTexelBufferUpdateAfterBind = default;
        DescriptorBindingStorageTexelBufferUpdateAfterBind = default;
        DescriptorBindingUpdateUnusedWhilePending = default;
        DescriptorBindingPartiallyBound = default;
        DescriptorBindingVariableDescriptorCount = default;
        RuntimeDescriptorArray = default;
        sType = VkStructureType.PhysicalDeviceDescriptorIndexingFeatures;
    }
}


/// <summary>
/// The payload ends at 104 + 4 = 108, and the size is rounded up to 112 so the struct stays a
/// multiple of the 8-byte pointer alignment when it is embedded or placed in arrays.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 112)]
public struct VkPhysicalDeviceDescriptorIndexingProperties
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// One count sits in front of the flag block, so int and Bool32 fields interleave here. The
    /// explicit offsets, not the declaration order, decide where each one lands.
    /// </summary>
    [FieldOffset(16)]
    public int MaxUpdateAfterBindDescriptorsInAllPools;

    /// <summary>
    /// The Native flags at 20 through 36 report capability and are not switches to enable. Set them
    /// or not, a properties query overwrites them.
    /// </summary>
    [FieldOffset(20)]
    public Bool32 ShaderUniformBufferArrayNonUniformIndexingNative;

    [FieldOffset(24)]
    public Bool32 ShaderSampledImageArrayNonUniformIndexingNative;

    [FieldOffset(28)]
    public Bool32 ShaderStorageBufferArrayNonUniformIndexingNative;

    [FieldOffset(32)]
    public Bool32 ShaderStorageImageArrayNonUniformIndexingNative;

    [FieldOffset(36)]
    public Bool32 ShaderInputAttachmentArrayNonUniformIndexingNative;

    [FieldOffset(40)]
    public Bool32 RobustBufferAccessUpdateAfterBind;

    [FieldOffset(44)]
    public Bool32 QuadDivergentImplicitLod;

    /// <summary>
    /// Per-stage limits occupy 48 through 72. Per-set limits follow from 76 through 104, and the
    /// two groups are separate budgets.
    /// </summary>
    [FieldOffset(48)]
    public int MaxPerStageDescriptorUpdateAfterBindSamplers;

    [FieldOffset(52)]
    public int MaxPerStageDescriptorUpdateAfterBindUniformBuffers;

    [FieldOffset(56)]
    public int MaxPerStageDescriptorUpdateAfterBindStorageBuffers;

    [FieldOffset(60)]
    public int MaxPerStageDescriptorUpdateAfterBindSampledImages;

    [FieldOffset(64)]
    public int MaxPerStageDescriptorUpdateAfterBindStorageImages;

    [FieldOffset(68)]
    public int MaxPerStageDescriptorUpdateAfterBindInputAttachments;

    [FieldOffset(72)]
    public int MaxPerStageUpdateAfterBindResources;

    [FieldOffset(76)]
    public int MaxDescriptorSetUpdateAfterBindSamplers;

    [FieldOffset(80)]
    public int MaxDescriptorSetUpdateAfterBindUniformBuffers;

    [FieldOffset(84)]
    public int MaxDescriptorSetUpdateAfterBindUniformBuffersDynamic;

    [FieldOffset(88)]
    public int MaxDescriptorSetUpdateAfterBindStorageBuffers;

    [FieldOffset(92)]
    public int MaxDescriptorSetUpdateAfterBindStorageBuffersDynamic;

    [FieldOffset(96)]
    public int MaxDescriptorSetUpdateAfterBindSampledImages;

    [FieldOffset(100)]
    public int MaxDescriptorSetUpdateAfterBindStorageImages;

    [FieldOffset(104)]
    public int MaxDescriptorSetUpdateAfterBindInputAttachments;

    public unsafe VkPhysicalDeviceDescriptorIndexingProperties()
    {
        Next = default;
        MaxUpdateAfterBindDescriptorsInAllPools = default;
        ShaderUniformBufferArrayNonUniformIndexingNative = default;
        ShaderSampledImageArrayNonUniformIndexingNative = default;
        ShaderStorageBufferArrayNonUniformIndexingNative = default;
        ShaderStorageImageArrayNonUniformIndexingNative = default;
        ShaderInputAttachmentArrayNonUniformIndexingNative = default;
        RobustBufferAccessUpdateAfterBind = default;
        QuadDivergentImplicitLod = default;
        MaxPerStageDescriptorUpdateAfterBindSamplers = default;
        MaxPerStageDescriptorUpdateAfterBindUniformBuffers = default;
        MaxPerStageDescriptorUpdateAfterBindStorageBuffers = default;
        MaxPerStageDescriptorUpdateAfterBindSampledImages = default;
        MaxPerStageDescriptorUpdateAfterBindStorageImages = default;
        MaxPerStageDescriptorUpdateAfterBindInputAttachments = default;
        MaxPerStageUpdateAfterBindResources = default;
        MaxDescriptorSetUpdateAfterBindSamplers = default;
        MaxDescriptorSetUpdateAfterBindUniformBuffers = default;
        MaxDescriptorSetUpdateAfterBindUniformBuffersDynamic = default;
        MaxDescriptorSetUpdateAfterBindStorageBuffers = default;
        MaxDescriptorSetUpdateAfterBindStorageBuffersDynamic = default;
        MaxDescriptorSetUpdateAfterBindSampledImages = default;
        MaxDescriptorSetUpdateAfterBindStorageImages = default;
        MaxDescriptorSetUpdateAfterBindInputAttachments = default;
        sType = VkStructureType.PhysicalDeviceDescriptorIndexingProperties;
    }
}


/// <summary>
/// One flag at 16 ends at 20, and the size is rounded to 24 for pointer alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDescriptorPoolOverallocationFeaturesNV
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DescriptorPoolOverallocation;

    public unsafe VkPhysicalDeviceDescriptorPoolOverallocationFeaturesNV()
    {
        Next = default;
        DescriptorPoolOverallocation = default;
        sType = VkStructureType.PhysicalDeviceDescriptorPoolOverallocationFeaturesNV;
    }
}


/// <summary>
/// Same single-flag shape: 20 bytes of content padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDescriptorSetHostMappingFeaturesVALVE
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DescriptorSetHostMapping;

    public unsafe VkPhysicalDeviceDescriptorSetHostMappingFeaturesVALVE()
    {
        Next = default;
        DescriptorSetHostMapping = default;
        sType = VkStructureType.PhysicalDeviceDescriptorSetHostMappingFeaturesVALVE;
    }
}


/// <summary>
/// Another single 4-byte flag after the 16-byte header, padded out to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDeviceAddressCommandsFeaturesKHR
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DeviceAddressCommands;

    public unsafe VkPhysicalDeviceDeviceAddressCommandsFeaturesKHR()
    {
        Next = default;
        DeviceAddressCommands = default;
        sType = VkStructureType.PhysicalDeviceDeviceAddressCommandsFeaturesKHR;
    }
}


/// <summary>
/// Three flags at 16, 20 and 24 end at 28, and the size rounds up to 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceDeviceGeneratedCommandsComputeFeaturesNV
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DeviceGeneratedCompute;

    [FieldOffset(20)]
    public Bool32 DeviceGeneratedComputePipelines;

    [FieldOffset(24)]
    public Bool32 DeviceGeneratedComputeCaptureReplay;

    public unsafe VkPhysicalDeviceDeviceGeneratedCommandsComputeFeaturesNV()
    {
        Next = default;
        DeviceGeneratedCompute = default;
        DeviceGeneratedComputePipelines = default;
        DeviceGeneratedComputeCaptureReplay = default;
        sType = VkStructureType.PhysicalDeviceDeviceGeneratedCommandsComputeFeaturesNV;
    }
}


/// <summary>
/// Two flags at 16 and 20 end exactly at 24, so no padding is needed.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDeviceGeneratedCommandsFeaturesEXT
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DeviceGeneratedCommands;

    [FieldOffset(20)]
    public Bool32 DynamicGeneratedPipelineLayout;

    public unsafe VkPhysicalDeviceDeviceGeneratedCommandsFeaturesEXT()
    {
        Next = default;
        DeviceGeneratedCommands = default;
        DynamicGeneratedPipelineLayout = default;
        sType = VkStructureType.PhysicalDeviceDeviceGeneratedCommandsFeaturesEXT;
    }
}


/// <summary>
/// Single flag at 16, 4 bytes of tail padding to reach 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDeviceGeneratedCommandsFeaturesNV
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DeviceGeneratedCommands;

    public unsafe VkPhysicalDeviceDeviceGeneratedCommandsFeaturesNV()
    {
        Next = default;
        DeviceGeneratedCommands = default;
        sType = VkStructureType.PhysicalDeviceDeviceGeneratedCommandsFeaturesNV;
    }
}


/// <summary>
/// Six int limits run from 16 to 36, then four 4-byte masks from 40 to 52 and two flags at 56 and
/// 60, ending exactly at 64.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPhysicalDeviceDeviceGeneratedCommandsPropertiesEXT
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MaxIndirectPipelineCount;

    [FieldOffset(20)]
    public int MaxIndirectShaderObjectCount;

    [FieldOffset(24)]
    public int MaxIndirectSequenceCount;

    [FieldOffset(28)]
    public int MaxIndirectCommandsTokenCount;

    [FieldOffset(32)]
    public int MaxIndirectCommandsTokenOffset;

    [FieldOffset(36)]
    public int MaxIndirectCommandsIndirectStride;

    /// <summary>
    /// A bitmask in which several input modes may be set at once. Test the individual bits rather
    /// than comparing for equality.
    /// </summary>
    [FieldOffset(40)]
    public VkIndirectCommandsInputModeFlagsEXT SupportedIndirectCommandsInputModes;

    /// <summary>
    /// Three shader-stage masks sit at 44, 48 and 52. Each is a set of stage bits, and the later
    /// two narrow the support by binding kind.
    /// </summary>
    [FieldOffset(44)]
    public VkShaderStageFlags SupportedIndirectCommandsShaderStages;

    [FieldOffset(48)]
    public VkShaderStageFlags SupportedIndirectCommandsShaderStagesPipelineBinding;

    [FieldOffset(52)]
    public VkShaderStageFlags SupportedIndirectCommandsShaderStagesShaderBinding;

    [FieldOffset(56)]
    public Bool32 DeviceGeneratedCommandsTransformFeedback;

    [FieldOffset(60)]
    public Bool32 DeviceGeneratedCommandsMultiDrawIndirectCount;

    public unsafe VkPhysicalDeviceDeviceGeneratedCommandsPropertiesEXT()
    {
        Next = default;
        MaxIndirectPipelineCount = default;
        MaxIndirectShaderObjectCount = default;
        MaxIndirectSequenceCount = default;
        MaxIndirectCommandsTokenCount = default;
        MaxIndirectCommandsTokenOffset = default;
        MaxIndirectCommandsIndirectStride = default;
        SupportedIndirectCommandsInputModes = default;
        SupportedIndirectCommandsShaderStages = default;
        SupportedIndirectCommandsShaderStagesPipelineBinding = default;
        SupportedIndirectCommandsShaderStagesShaderBinding = default;
        DeviceGeneratedCommandsTransformFeedback = default;
        DeviceGeneratedCommandsMultiDrawIndirectCount = default;
        sType = VkStructureType.PhysicalDeviceDeviceGeneratedCommandsPropertiesEXT;
    }
}


/// <summary>
/// Nine int fields from 16 to 48 end at 52, and the size is padded to 56.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkPhysicalDeviceDeviceGeneratedCommandsPropertiesNV
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MaxGraphicsShaderGroupCount;

    [FieldOffset(20)]
    public int MaxIndirectSequenceCount;

    [FieldOffset(24)]
    public int MaxIndirectCommandsTokenCount;

    [FieldOffset(28)]
    public int MaxIndirectCommandsStreamCount;

    [FieldOffset(32)]
    public int MaxIndirectCommandsTokenOffset;

    [FieldOffset(36)]
    public int MaxIndirectCommandsStreamStride;

    /// <summary>
    /// The three alignment limits at 40, 44 and 48 are byte counts, and an offset meets one when it
    /// is a multiple of it. For example, with alignment 4, offset 100 fits but 102 does not.
    /// </summary>
    [FieldOffset(40)]
    public int MinSequencesCountBufferOffsetAlignment;

    [FieldOffset(44)]
    public int MinSequencesIndexBufferOffsetAlignment;

    [FieldOffset(48)]
    public int MinIndirectCommandsBufferOffsetAlignment;

    public unsafe VkPhysicalDeviceDeviceGeneratedCommandsPropertiesNV()
    {
        Next = default;
        MaxGraphicsShaderGroupCount = default;
        MaxIndirectSequenceCount = default;
        MaxIndirectCommandsTokenCount = default;
        MaxIndirectCommandsStreamCount = default;
        MaxIndirectCommandsTokenOffset = default;
        MaxIndirectCommandsStreamStride = default;
        MinSequencesCountBufferOffsetAlignment = default;
        MinSequencesIndexBufferOffsetAlignment = default;
        MinIndirectCommandsBufferOffsetAlignment = default;
        sType = VkStructureType.PhysicalDeviceDeviceGeneratedCommandsPropertiesNV;
    }
}


/// <summary>
/// A single flag after the header, 20 bytes padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDeviceMemoryReportFeaturesEXT
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DeviceMemoryReport;

    public unsafe VkPhysicalDeviceDeviceMemoryReportFeaturesEXT()
    {
        Next = default;
        DeviceMemoryReport = default;
        sType = VkStructureType.PhysicalDeviceDeviceMemoryReportFeaturesEXT;
    }
}


/// <summary>
/// Same 24-byte single-flag layout as the other feature structs here.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDiagnosticsConfigFeaturesNV
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 DiagnosticsConfig;

    public unsafe VkPhysicalDeviceDiagnosticsConfigFeaturesNV()
    {
        Next = default;
        DiagnosticsConfig = default;
        sType = VkStructureType.PhysicalDeviceDiagnosticsConfigFeaturesNV;
    }
}


/// <summary>
/// The limit is an int at 16, so the content ends at 20 and the struct is padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDiscardRectanglePropertiesEXT
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MaxDiscardRectangles;

    public unsafe VkPhysicalDeviceDiscardRectanglePropertiesEXT()
    {
        Next = default;
        MaxDiscardRectangles = default;
        sType = VkStructureType.PhysicalDeviceDiscardRectanglePropertiesEXT;
    }
}


/// <summary>
/// The offsets trace the two 256-byte buffers: 20 + 256 = 276 and 276 + 256 = 532. The 4-byte
/// conformance version then ends the struct at 536.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 536)]
public struct VkPhysicalDeviceDriverProperties
{

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// A 4-byte identifier. DriverName starts right after it at 20 with no gap, because the buffers
    /// only need byte alignment.
    /// </summary>
    [FieldOffset(16)]
    public VkDriverId DriverID;

    /// <summary>
    /// Holds the driver name as null-terminated UTF-8 inside 256 bytes. Read up to the first zero
    /// byte, not the whole buffer.
    /// </summary>
    [FieldOffset(20)]
    public VkPhysicalDeviceDriverProperties.DriverNameBuffer DriverName;

    /// <summary>
    /// Free-form driver text with the same null-terminated rule. Being a value-type field, it is
    /// copied in full whenever the struct is copied.
    /// </summary>
    [FieldOffset(276)]
    public VkPhysicalDeviceDriverProperties.DriverInfoBuffer DriverInfo;

    [FieldOffset(532)]
    public VkConformanceVersion ConformanceVersion;

    /// <summary>
    /// The two buffers are not assigned here and so start zeroed, which means they read as
    /// zero-length text until a query fills them.
    /// </summary>
    public unsafe VkPhysicalDeviceDriverProperties()
    {
        Next = default;
        DriverID = default;
        ConformanceVersion = default;
        sType = VkStructureType.PhysicalDeviceDriverProperties;
    }

    /// <summary>
    /// An inline 256-byte block with only its first byte named. The remaining 255 bytes are reached
    /// by addressing past FixedElementField, for example by taking a reference to it and viewing
    /// 256 bytes as a span.
    /// </summary>
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 256)]
    public struct DriverNameBuffer
    {
        /// <summary>
        /// Byte 0 of the buffer. Reading this field alone yields only the first character of the
        /// string.
        /// </summary>
        public byte FixedElementField;
    }

    /// <summary>
    /// Same 256-byte inline shape, used for the driver information string at offset 276.
    /// </summary>
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 256)]
    public struct DriverInfoBuffer
    {
        public byte FixedElementField;
    }
}

/*
 * Declares byte-exact mirrors of Vulkan physical-device feature, property and query-input
 * structures, so native calls can read and write them through a pointer. Explicit offsets pin the
 * layout. Every struct has a structure-type tag at offset 0 and a Next pointer at offset 8, and
 * its own members start at offset 16. Next links several of these into one chain that a single
 * native call walks. The tag is readonly, so only each struct's parameterless constructor assigns
 * it. Build instances with new T(), because default(T) and array allocation skip that constructor
 * and leave the tag unset.
 */
using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// The members fill exactly 24 bytes: two 4-byte switches at 16 and 20, after the 16-byte header.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSubgroupSizeControlFeatures
{
    /// <summary>
    /// Native code reads this tag to identify the struct inside a chain. It is internal and
    /// readonly, so callers cannot retag an instance after construction.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <summary>
    /// Offsets 4 to 7 are left empty, so the pointer starts on an 8-byte boundary right after the
    /// tag.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 SubgroupSizeControl;
    [FieldOffset(20)]
    public Bool32 ComputeFullSubgroups;
    public unsafe VkPhysicalDeviceSubgroupSizeControlFeatures()
    {
        // A null Next marks this struct as the end of the chain. Callers that link another struct
        // must keep that memory alive and fixed for as long as native code may follow the pointer.
        Next = default;
        SubgroupSizeControl = default;
        ComputeFullSubgroups = default;
        // The tag is assigned in the constructor, not with a field initializer, because the field
        // is readonly. This is the only place it gets a value.
        sType = VkStructureType.PhysicalDeviceSubgroupSizeControlFeatures;
    }
}
/// <summary>
/// Four 4-byte values from 16 to 31 end exactly at the declared 32 bytes, so there is no trailing
/// padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceSubgroupSizeControlProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public int MinSubgroupSize;
    [FieldOffset(20)]
    public int MaxSubgroupSize;
    [FieldOffset(24)]
    public int MaxComputeWorkgroupSubgroups;
    /// <summary>
    /// Stage flags share the 4-byte slot pattern of the integer limits before them. The offset of
    /// 28 leaves no gap before the struct ends.
    /// </summary>
    [FieldOffset(28)]
    public VkShaderStageFlags RequiredSubgroupSizeStages;
    public unsafe VkPhysicalDeviceSubgroupSizeControlProperties()
    {
        Next = default;
        MinSubgroupSize = default;
        MaxSubgroupSize = default;
        MaxComputeWorkgroupSubgroups = default;
        RequiredSubgroupSizeStages = default;
        sType = VkStructureType.PhysicalDeviceSubgroupSizeControlProperties;
    }
}
/// <summary>
/// The single switch ends at byte 20. Size 24 pads that to a multiple of 8, so in an array each
/// element's Next pointer stays 8-byte aligned.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSubpassMergeFeedbackFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 SubpassMergeFeedback;
    /// <summary>
    /// Only the pointer and the switch need explicit defaults. The tag is written last, and its
    /// value is a distinct VkStructureType member.
    /// </summary>
    public unsafe VkPhysicalDeviceSubpassMergeFeedbackFeaturesEXT()
    {
        Next = default;
        SubpassMergeFeedback = default;
        sType = VkStructureType.PhysicalDeviceSubpassMergeFeedbackFeaturesEXT;
    }
}
/// <summary>
/// This uses the same one-switch layout as the struct above: 20 bytes of members padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSubpassShadingFeaturesHUAWEI
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 SubpassShading;
    public unsafe VkPhysicalDeviceSubpassShadingFeaturesHUAWEI()
    {
        Next = default;
        SubpassShading = default;
        sType = VkStructureType.PhysicalDeviceSubpassShadingFeaturesHUAWEI;
    }
}
/// <summary>
/// A single int limit follows the header, and the 4 bytes after it are padding that keeps the size
/// at 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSubpassShadingPropertiesHUAWEI
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public int MaxSubpassShadingWorkgroupSizeAspectRatio;
    public unsafe VkPhysicalDeviceSubpassShadingPropertiesHUAWEI()
    {
        Next = default;
        MaxSubpassShadingWorkgroupSizeAspectRatio = default;
        sType = VkStructureType.PhysicalDeviceSubpassShadingPropertiesHUAWEI;
    }
}
/// <summary>
/// This struct is filled in by the caller and passed in, rather than filled by the device. Surface
/// must be set to a real handle before use, since the constructor leaves it at its default.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSurfaceInfo2KHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// The handle takes the slot from 16 up to the declared size of 24, so it may be up to 8 bytes
    /// wide.
    /// </summary>
    [FieldOffset(16)]
    public VkSurfaceKHR Surface;
    public unsafe VkPhysicalDeviceSurfaceInfo2KHR()
    {
        Next = default;
        Surface = default;
        sType = VkStructureType.PhysicalDeviceSurfaceInfo2KHR;
    }
}
/// <summary>
/// This is the one-switch layout again, 20 bytes of members padded to 24, and it is chained through
/// Next like the others.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSwapchainMaintenance1FeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 SwapchainMaintenance1;
    public unsafe VkPhysicalDeviceSwapchainMaintenance1FeaturesKHR()
    {
        Next = default;
        SwapchainMaintenance1 = default;
        sType = VkStructureType.PhysicalDeviceSwapchainMaintenance1FeaturesKHR;
    }
}
/// <summary>
/// Synchronization2 is a Bool32 rather than a C# bool, so its 4-byte width matches the native
/// field.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSynchronization2Features
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 Synchronization2;
    public unsafe VkPhysicalDeviceSynchronization2Features()
    {
        Next = default;
        Synchronization2 = default;
        sType = VkStructureType.PhysicalDeviceSynchronization2Features;
    }
}
/// <summary>
/// Six switches sit at offsets 16 to 36 in steps of 4. The last one ends at 40, which matches the
/// declared size.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceTensorFeaturesARM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// These switches are independent 4-byte slots. Setting one does not touch the others, because
    /// no offsets overlap.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 TensorNonPacked;
    [FieldOffset(20)]
    public Bool32 ShaderTensorAccess;
    [FieldOffset(24)]
    public Bool32 ShaderStorageTensorArrayDynamicIndexing;
    [FieldOffset(28)]
    public Bool32 ShaderStorageTensorArrayNonUniformIndexing;
    [FieldOffset(32)]
    public Bool32 DescriptorBindingStorageTensorUpdateAfterBind;
    [FieldOffset(36)]
    public Bool32 Tensors;
    public unsafe VkPhysicalDeviceTensorFeaturesARM()
    {
        Next = default;
        TensorNonPacked = default;
        ShaderTensorAccess = default;
        ShaderStorageTensorArrayDynamicIndexing = default;
        ShaderStorageTensorArrayNonUniformIndexing = default;
        DescriptorBindingStorageTensorUpdateAfterBind = default;
        Tensors = default;
        sType = VkStructureType.PhysicalDeviceTensorFeaturesARM;
    }
}
/// <summary>
/// The members end at 84 + 4 = 88, exactly the declared size, so there is no trailing padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public struct VkPhysicalDeviceTensorPropertiesARM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// This int occupies 16 to 19, and offsets 20 to 23 are skipped. The following nint then starts
    /// on an 8-byte boundary at 24.
    /// </summary>
    [FieldOffset(16)]
    public int MaxTensorDimensionCount;
    /// <summary>
    /// The three pointer-sized and 64-bit limits at 24, 32 and 48 each get an 8-byte slot.
    /// MaxTensorStride, a long, sits at 40 between them.
    /// </summary>
    [FieldOffset(24)]
    public nint MaxTensorElements;
    [FieldOffset(32)]
    public nint MaxPerDimensionTensorElements;
    [FieldOffset(40)]
    public long MaxTensorStride;
    [FieldOffset(48)]
    public nint MaxTensorSize;
    /// <summary>
    /// After the 8-byte limits, six 4-byte values run from 56 to 80.
    /// </summary>
    [FieldOffset(56)]
    public int MaxTensorShaderAccessArrayLength;
    [FieldOffset(60)]
    public int MaxTensorShaderAccessSize;
    [FieldOffset(64)]
    public int MaxDescriptorSetStorageTensors;
    [FieldOffset(68)]
    public int MaxPerStageDescriptorSetStorageTensors;
    [FieldOffset(72)]
    public int MaxDescriptorSetUpdateAfterBindStorageTensors;
    [FieldOffset(76)]
    public int MaxPerStageDescriptorUpdateAfterBindStorageTensors;
    [FieldOffset(80)]
    public Bool32 ShaderStorageTensorArrayNonUniformIndexingNative;
    /// <summary>
    /// The stage flags are the last member, at 84, and they fill the struct to 88.
    /// </summary>
    [FieldOffset(84)]
    public VkShaderStageFlags ShaderTensorSupportedStages;
    public unsafe VkPhysicalDeviceTensorPropertiesARM()
    {
        Next = default;
        MaxTensorDimensionCount = default;
        MaxTensorElements = default;
        MaxPerDimensionTensorElements = default;
        MaxTensorStride = default;
        MaxTensorSize = default;
        MaxTensorShaderAccessArrayLength = default;
        MaxTensorShaderAccessSize = default;
        MaxDescriptorSetStorageTensors = default;
        MaxPerStageDescriptorSetStorageTensors = default;
        MaxDescriptorSetUpdateAfterBindStorageTensors = default;
        MaxPerStageDescriptorUpdateAfterBindStorageTensors = default;
        ShaderStorageTensorArrayNonUniformIndexingNative = default;
        ShaderTensorSupportedStages = default;
        sType = VkStructureType.PhysicalDeviceTensorPropertiesARM;
    }
}
/// <summary>
/// This is the one-switch layout: 20 bytes of members padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTexelBufferAlignmentFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 TexelBufferAlignment;
    public unsafe VkPhysicalDeviceTexelBufferAlignmentFeaturesEXT()
    {
        Next = default;
        TexelBufferAlignment = default;
        sType = VkStructureType.PhysicalDeviceTexelBufferAlignmentFeaturesEXT;
    }
}
/// <summary>
/// Each of the two alignment pairs is an 8-byte size followed by a 4-byte switch. Each switch is
/// followed by 4 bytes of padding: 28 to 31 before the next size, and 44 to 47 at the end.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPhysicalDeviceTexelBufferAlignmentProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public ByteSize64 StorageTexelBufferOffsetAlignmentBytes;
    /// <summary>
    /// The switch ends at 28, but the next size starts at 32. That keeps the 8-byte value aligned.
    /// </summary>
    [FieldOffset(24)]
    public Bool32 StorageTexelBufferOffsetSingleTexelAlignment;
    /// <summary>
    /// The uniform-buffer pair repeats the storage-buffer pair's layout, shifted by 16 bytes.
    /// </summary>
    [FieldOffset(32)]
    public ByteSize64 UniformTexelBufferOffsetAlignmentBytes;
    [FieldOffset(40)]
    public Bool32 UniformTexelBufferOffsetSingleTexelAlignment;
    public unsafe VkPhysicalDeviceTexelBufferAlignmentProperties()
    {
        Next = default;
        StorageTexelBufferOffsetAlignmentBytes = default;
        StorageTexelBufferOffsetSingleTexelAlignment = default;
        UniformTexelBufferOffsetAlignmentBytes = default;
        UniformTexelBufferOffsetSingleTexelAlignment = default;
        sType = VkStructureType.PhysicalDeviceTexelBufferAlignmentProperties;
    }
}
/// <summary>
/// The underscore in the field name is kept as declared. The layout is the usual single switch
/// padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTextureCompressionAstc3DFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 TextureCompressionASTC_3D;
    public unsafe VkPhysicalDeviceTextureCompressionAstc3DFeaturesEXT()
    {
        Next = default;
        TextureCompressionASTC_3D = default;
        sType = VkStructureType.PhysicalDeviceTextureCompressionAstc3DFeaturesEXT;
    }
}
/// <summary>
/// This is the single 4-byte switch at 16, with the struct padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTextureCompressionAstcHdrFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 TextureCompressionASTCHdr;
    public unsafe VkPhysicalDeviceTextureCompressionAstcHdrFeatures()
    {
        Next = default;
        TextureCompressionASTCHdr = default;
        sType = VkStructureType.PhysicalDeviceTextureCompressionAstcHdrFeatures;
    }
}
/// <summary>
/// This is the same single-switch layout, tagged with its own structure type in the constructor.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceThrottleHintFeaturesSEC
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ThrottleHint;
    public unsafe VkPhysicalDeviceThrottleHintFeaturesSEC()
    {
        Next = default;
        ThrottleHint = default;
        sType = VkStructureType.PhysicalDeviceThrottleHintFeaturesSEC;
    }
}
/// <summary>
/// This is a single switch at 16. Native code tells this struct apart from the same-shaped structs
/// only by its tag.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTileMemoryHeapFeaturesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 TileMemoryHeap;
    public unsafe VkPhysicalDeviceTileMemoryHeapFeaturesQCOM()
    {
        Next = default;
        TileMemoryHeap = default;
        sType = VkStructureType.PhysicalDeviceTileMemoryHeapFeaturesQCOM;
    }
}
/// <summary>
/// Two switches at 16 and 20 fill the struct to exactly 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTileMemoryHeapPropertiesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 QueueSubmitBoundary;
    [FieldOffset(20)]
    public Bool32 TileBufferTransfers;
    public unsafe VkPhysicalDeviceTileMemoryHeapPropertiesQCOM()
    {
        Next = default;
        QueueSubmitBoundary = default;
        TileBufferTransfers = default;
        sType = VkStructureType.PhysicalDeviceTileMemoryHeapPropertiesQCOM;
    }
}
/// <summary>
/// This is a single switch at 16, padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTilePropertiesFeaturesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 TileProperties;
    public unsafe VkPhysicalDeviceTilePropertiesFeaturesQCOM()
    {
        Next = default;
        TileProperties = default;
        sType = VkStructureType.PhysicalDeviceTilePropertiesFeaturesQCOM;
    }
}
/// <summary>
/// There are fourteen switches: 16 + 14 × 4 = 72, exactly the declared size. A switch added at the
/// end would need a new offset of 72 and a Size of 76, rounded up to 80.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct VkPhysicalDeviceTileShadingFeaturesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// TileShading comes first, and the more specific switches after it follow in 4-byte steps
    /// without gaps.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 TileShading;
    [FieldOffset(20)]
    public Bool32 TileShadingFragmentStage;
    [FieldOffset(24)]
    public Bool32 TileShadingColorAttachments;
    [FieldOffset(28)]
    public Bool32 TileShadingDepthAttachments;
    [FieldOffset(32)]
    public Bool32 TileShadingStencilAttachments;
    [FieldOffset(36)]
    public Bool32 TileShadingInputAttachments;
    [FieldOffset(40)]
    public Bool32 TileShadingSampledAttachments;
    [FieldOffset(44)]
    public Bool32 TileShadingPerTileDraw;
    [FieldOffset(48)]
    public Bool32 TileShadingPerTileDispatch;
    [FieldOffset(52)]
    public Bool32 TileShadingDispatchTile;
    [FieldOffset(56)]
    public Bool32 TileShadingApron;
    [FieldOffset(60)]
    public Bool32 TileShadingAnisotropicApron;
    [FieldOffset(64)]
    public Bool32 TileShadingAtomicOps;
    [FieldOffset(68)]
    public Bool32 TileShadingImageProcessing;
    /// <summary>
    /// Each of the fourteen switches is defaulted explicitly before the tag is set.
    /// </summary>
    public unsafe VkPhysicalDeviceTileShadingFeaturesQCOM()
    {
        Next = default;
        TileShading = default;
        TileShadingFragmentStage = default;
        TileShadingColorAttachments = default;
        TileShadingDepthAttachments = default;
        TileShadingStencilAttachments = default;
        TileShadingInputAttachments = default;
        TileShadingSampledAttachments = default;
        TileShadingPerTileDraw = default;
        TileShadingPerTileDispatch = default;
        TileShadingDispatchTile = default;
        TileShadingApron = default;
        TileShadingAnisotropicApron = default;
        TileShadingAtomicOps = default;
        TileShadingImageProcessing = default;
        sType = VkStructureType.PhysicalDeviceTileShadingFeaturesQCOM;
    }
}
/// <summary>
/// One int and one switch fill 16 to 23. The two extents then take 8 bytes each, from 24 to 39.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceTileShadingPropertiesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public int MaxApronSize;
    [FieldOffset(20)]
    public Bool32 PreferNonCoherent;
    /// <summary>
    /// Each extent is given an 8-byte slot here, at 24 and at 32.
    /// </summary>
    [FieldOffset(24)]
    public VkExtent2D TileGranularity;
    [FieldOffset(32)]
    public VkExtent2D MaxTileShadingRate;
    public unsafe VkPhysicalDeviceTileShadingPropertiesQCOM()
    {
        Next = default;
        MaxApronSize = default;
        PreferNonCoherent = default;
        TileGranularity = default;
        MaxTileShadingRate = default;
        sType = VkStructureType.PhysicalDeviceTileShadingPropertiesQCOM;
    }
}
/// <summary>
/// This is the single switch at 16, padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTimelineSemaphoreFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 TimelineSemaphore;
    public unsafe VkPhysicalDeviceTimelineSemaphoreFeatures()
    {
        Next = default;
        TimelineSemaphore = default;
        sType = VkStructureType.PhysicalDeviceTimelineSemaphoreFeatures;
    }
}
/// <summary>
/// The one pointer-sized limit sits at 16 and fills the struct to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTimelineSemaphoreProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public nint MaxTimelineSemaphoreValueDifference;
    public unsafe VkPhysicalDeviceTimelineSemaphoreProperties()
    {
        Next = default;
        MaxTimelineSemaphoreValueDifference = default;
        sType = VkStructureType.PhysicalDeviceTimelineSemaphoreProperties;
    }
}
/// <summary>
/// The members end at 788 + 256 = 1044. Size 1048 pads that to a multiple of 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1048)]
public struct VkPhysicalDeviceToolProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// The four text fields are 256-byte inline buffers, so the struct carries the bytes themselves
    /// rather than pointers. Each field needs unsafe code or a fixed-buffer span to read.
    /// </summary>
    [FieldOffset(16)]
    public unsafe fixed byte Name[256];
    /// <summary>
    /// Version follows Name directly, at 16 + 256 = 272.
    /// </summary>
    [FieldOffset(272)]
    public unsafe fixed byte Version[256];
    /// <summary>
    /// The 4-byte flags take 528 to 531. Description therefore starts at 532 rather than on an
    /// 8-byte boundary, which is fine because byte buffers need no alignment.
    /// </summary>
    [FieldOffset(528)]
    public VkToolPurposeFlags Purposes;
    [FieldOffset(532)]
    public unsafe fixed byte Description[256];
    [FieldOffset(788)]
    public unsafe fixed byte Layer[256];
    /// <summary>
    /// The constructor does not assign the four byte buffers. They keep the struct's initial zeroed
    /// storage until native code fills them.
    /// </summary>
    public unsafe VkPhysicalDeviceToolProperties()
    {
        Next = default;
        Purposes = default;
        sType = VkStructureType.PhysicalDeviceToolProperties;
    }
}
/// <summary>
/// Two switches at 16 and 20 fill exactly 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceTransformFeedbackFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 TransformFeedback;
    [FieldOffset(20)]
    public Bool32 GeometryStreams;
    public unsafe VkPhysicalDeviceTransformFeedbackFeaturesEXT()
    {
        Next = default;
        TransformFeedback = default;
        GeometryStreams = default;
        sType = VkStructureType.PhysicalDeviceTransformFeedbackFeaturesEXT;
    }
}
/// <summary>
/// Three ints at 16 and 20 and from 32 to 40, four switches from 44 to 56, and one 8-byte size at
/// 24. They end at 60, and Size 64 pads to the next multiple of 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPhysicalDeviceTransformFeedbackPropertiesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public int MaxTransformFeedbackStreams;
    [FieldOffset(20)]
    public int MaxTransformFeedbackBuffers;
    /// <summary>
    /// This 8-byte size sits at 24, right after the two ints, which keeps it aligned without any
    /// gap.
    /// </summary>
    [FieldOffset(24)]
    public ByteSize64 MaxTransformFeedbackBufferSize;
    [FieldOffset(32)]
    public int MaxTransformFeedbackStreamDataSize;
    [FieldOffset(36)]
    public int MaxTransformFeedbackBufferDataSize;
    [FieldOffset(40)]
    public int MaxTransformFeedbackBufferDataStride;
    /// <summary>
    /// The switches follow the int limits directly, at 44 to 56 in 4-byte steps.
    /// </summary>
    [FieldOffset(44)]
    public Bool32 TransformFeedbackQueries;
    [FieldOffset(48)]
    public Bool32 TransformFeedbackStreamsLinesTriangles;
    [FieldOffset(52)]
    public Bool32 TransformFeedbackRasterizationStreamSelect;
    [FieldOffset(56)]
    public Bool32 TransformFeedbackDraw;
    public unsafe VkPhysicalDeviceTransformFeedbackPropertiesEXT()
    {
        Next = default;
        MaxTransformFeedbackStreams = default;
        MaxTransformFeedbackBuffers = default;
        MaxTransformFeedbackBufferSize = default;
        MaxTransformFeedbackStreamDataSize = default;
        MaxTransformFeedbackBufferDataSize = default;
        MaxTransformFeedbackBufferDataStride = default;
        TransformFeedbackQueries = default;
        TransformFeedbackStreamsLinesTriangles = default;
        TransformFeedbackRasterizationStreamSelect = default;
        TransformFeedbackDraw = default;
        sType = VkStructureType.PhysicalDeviceTransformFeedbackPropertiesEXT;
    }
}
/// <summary>
/// Two switches at 16 and 20 fill the struct to exactly 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceUnifiedImageLayoutsFeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 UnifiedImageLayouts;
    [FieldOffset(20)]
    public Bool32 UnifiedImageLayoutsVideo;
    public unsafe VkPhysicalDeviceUnifiedImageLayoutsFeaturesKHR()
    {
        Next = default;
        UnifiedImageLayouts = default;
        UnifiedImageLayoutsVideo = default;
        sType = VkStructureType.PhysicalDeviceUnifiedImageLayoutsFeaturesKHR;
    }
}
/// <summary>
/// This is a single switch at 16, padded to 24, like the other one-switch feature structs.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceUniformBufferStandardLayoutFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 UniformBufferStandardLayout;
    /// <summary>
    /// As with every struct here, new T() is what sets the tag. A zero-filled instance would carry
    /// no valid structure type.
    /// </summary>
    public unsafe VkPhysicalDeviceUniformBufferStandardLayoutFeatures()
    {
        Next = default;
        UniformBufferStandardLayout = default;
        sType = VkStructureType.PhysicalDeviceUniformBufferStandardLayoutFeatures;
    }
}

/*
 * Declares blittable mirrors of Vulkan structures that are passed to native code by pointer. Each
 * one uses explicit field offsets and a fixed total size, so the managed layout matches the native
 * layout byte for byte with 8-byte pointers, including the padding gaps before 8-byte members.
 * Every structure that carries a structure-type tag sets that tag in its parameterless
 * constructor, keeps it read-only and exposes Next for chaining extension structures. Count fields
 * pair with pointer fields that address caller-owned arrays. The untagged structs are plain value
 * records that are embedded in, or pointed to by, the tagged ones.
 */
using System.Runtime.InteropServices;
namespace Ellatix.VulkanApi;
/// <summary>
/// Next starts at 8 so the pointer is 8-byte aligned after sType. The gap from 56 to 72 is the room
/// left for AddressRange. AddressFlags at 72, plus trailing padding, fills the fixed 80 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
public unsafe struct VkMemoryRangeBarrierKHR
{
    /// <summary>
    /// sType is assigned only in the parameterless constructor. A value made with default, or as a
    /// fresh array element, therefore keeps the enum's zero value. Build entries with new
    /// VkMemoryRangeBarrierKHR() before storing them.
    /// </summary>
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkPipelineStageFlags2 SrcStageMask;
    [FieldOffset(24)] public VkAccessFlags2 SrcAccessMask;
    [FieldOffset(32)] public VkPipelineStageFlags2 DstStageMask;
    [FieldOffset(40)] public VkAccessFlags2 DstAccessMask;
    /// <summary>
    /// Queue family indices are signed ints here. A 32-bit unsigned value above int.MaxValue must
    /// be written as its bit pattern, so 0xFFFFFFFF is stored as -1.
    /// </summary>
    [FieldOffset(48)] public int SrcQueueFamilyIndex;
    [FieldOffset(52)] public int DstQueueFamilyIndex;
    [FieldOffset(56)] public VkDeviceAddressRangeKHR AddressRange;
    [FieldOffset(72)] public VkAddressCommandFlagsKHR AddressFlags;

    public VkMemoryRangeBarrierKHR()
    {
        sType = VkStructureType.MemoryRangeBarrierKHR;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkMemoryRangeBarriersInfoKHR
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    /// <summary>
    /// MemoryRangeBarrierCount gives how many elements are read through MemoryRangeBarriers. Bytes
    /// 20 to 23 are padding, which keeps the pointer at 24 aligned. The array must stay pinned or
    /// unmanaged while this struct is in use, because the GC does not track raw pointers.
    /// </summary>
    [FieldOffset(16)] public int MemoryRangeBarrierCount;
    [FieldOffset(24)] public VkMemoryRangeBarrierKHR* MemoryRangeBarriers;

    public VkMemoryRangeBarriersInfoKHR()
    {
        sType = VkStructureType.MemoryRangeBarriersInfoKHR;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkMemoryRequirements
{
    [FieldOffset(0)]  public ByteSize64 Size;
    [FieldOffset(8)]  public ByteSize64 Alignment;
    /// <summary>
    /// MemoryTypeBits is a mask in which a set bit i allows memory type index i. For example, 0b101
    /// allows types 0 and 2. Four bytes of padding follow to reach the 24-byte size.
    /// </summary>
    [FieldOffset(16)] public int MemoryTypeBits;
}

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkMemoryRequirements2
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    /// <summary>
    /// The nested 24-byte VkMemoryRequirements spans 16 to 40, exactly the declared size. As a
    /// query output, only sType and Next are read on input, and MemoryRequirements is written back.
    /// </summary>
    [FieldOffset(16)] public VkMemoryRequirements MemoryRequirements;

    public VkMemoryRequirements2()
    {
        sType = VkStructureType.MemoryRequirements2;
    }
}

/// <summary>
/// After Next the fields pack without gaps: two ints at 24 and 28, a 16-byte subresource at 32, the
/// 12-byte VkOffset3D at 48, and the extent from 60 to the 72-byte end.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct VkMemoryToImageCopy
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public void* HostPointer;
    /// <summary>
    /// In Vulkan, a row length or image height of zero means the host data is tightly packed to
    /// ImageExtent.
    /// </summary>
    [FieldOffset(24)] public int MemoryRowLength;
    [FieldOffset(28)] public int MemoryImageHeight;
    [FieldOffset(32)] public VkImageSubresourceLayers ImageSubresource;
    [FieldOffset(48)] public VkOffset3D ImageOffset;
    [FieldOffset(60)] public VkExtent3D ImageExtent;

    public VkMemoryToImageCopy()
    {
        sType = VkStructureType.MemoryToImageCopy;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkMemoryType
{
    [FieldOffset(0)] public VkMemoryPropertyFlags PropertyFlags;
    [FieldOffset(4)] public int HeapIndex;
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkMemoryUnmapInfo
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkMemoryUnmapFlags Flags;
    /// <summary>
    /// Flags at 16 is followed by padding so that the 8-byte Memory handle starts aligned at 24.
    /// </summary>
    [FieldOffset(24)] public VkDeviceMemory Memory;

    public VkMemoryUnmapInfo()
    {
        sType = VkStructureType.MemoryUnmapInfo;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 96)]
public unsafe struct VkMicromapBuildInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkMicromapTypeEXT Type;
    [FieldOffset(20)] public VkBuildMicromapFlagsEXT Flags;
    [FieldOffset(24)] public VkBuildMicromapModeEXT Mode;
    [FieldOffset(32)] public VkMicromapEXT DstMicromap;
    /// <summary>
    /// UsageCountsCount sizes whichever of UsageCounts or ppUsageCounts is supplied. Vulkan accepts
    /// only one of them being non-null; the double pointer names an array of pointers to single
    /// entries.
    /// </summary>
    [FieldOffset(40)] public int UsageCountsCount;
    [FieldOffset(48)] public VkMicromapUsageEXT* UsageCounts;
    [FieldOffset(56)] public VkMicromapUsageEXT** ppUsageCounts;
    /// <summary>
    /// Data, ScratchData and TriangleArray each take 8 bytes. Each holds either a device address or
    /// a host pointer, depending on whether the build runs on the device or the host.
    /// </summary>
    [FieldOffset(64)] public VkDeviceOrHostAddressConstKHR Data;
    [FieldOffset(72)] public VkDeviceOrHostAddressKHR ScratchData;
    [FieldOffset(80)] public VkDeviceOrHostAddressConstKHR TriangleArray;
    [FieldOffset(88)] public ByteSize64 TriangleArrayStride;

    public VkMicromapBuildInfoEXT()
    {
        // The opacity micromap type and the build mode are preselected. A caller that fills in
        // only addresses and counts therefore requests a fresh build.
        Type = VkMicromapTypeEXT.OpacityMicromapEXT;
        Mode = VkBuildMicromapModeEXT.BuildEXT;
        sType = VkStructureType.MicromapBuildInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkMicromapBuildSizesInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    /// <summary>
    /// Both sizes are written back by the size query. They give the bytes to reserve for the
    /// micromap storage and for the scratch memory of the build.
    /// </summary>
    [FieldOffset(16)] public ByteSize64 MicromapSize;
    [FieldOffset(24)] public ByteSize64 BuildScratchSize;
    [FieldOffset(32)] public Bool32 Discardable;

    public VkMicromapBuildSizesInfoEXT()
    {
        sType = VkStructureType.MicromapBuildSizesInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkMicromapCreateInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkMicromapCreateFlagsEXT CreateFlags;
    [FieldOffset(24)] public VkBuffer Buffer;
    [FieldOffset(32)] public ByteSize64 Offset;
    [FieldOffset(40)] public ByteSize64 Size;
    /// <summary>
    /// Type at 48 is followed by padding so that DeviceAddress lands 8-byte aligned at 56.
    /// </summary>
    [FieldOffset(48)] public VkMicromapTypeEXT Type;
    [FieldOffset(56)] public VkDeviceAddress DeviceAddress;

    public VkMicromapCreateInfoEXT()
    {
        Type = VkMicromapTypeEXT.OpacityMicromapEXT;
        sType = VkStructureType.MicromapCreateInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkMicromapTriangleKHR
{
    /// <summary>
    /// Each triangle takes eight bytes: a 32-bit offset into the micromap data plus two 16-bit
    /// fields. SubdivisionLevel and Format must therefore fit the range 0 to 65535.
    /// </summary>
    [FieldOffset(0)] public int DataOffset;
    [FieldOffset(4)] public ushort SubdivisionLevel;
    [FieldOffset(6)] public ushort Format;
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkMicromapUsageEXT
{
    [FieldOffset(0)] public int Count;
    [FieldOffset(4)] public int SubdivisionLevel;
    /// <summary>
    /// Format is a plain int here, while VkMicromapUsageKHR keeps a typed enum at the same offset
    /// in the same 12-byte layout.
    /// </summary>
    [FieldOffset(8)] public int Format;
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkMicromapUsageKHR
{
    [FieldOffset(0)] public int Count;
    [FieldOffset(4)] public int SubdivisionLevel;
    [FieldOffset(8)] public VkOpacityMicromapFormatKHR Format;
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkMicromapVersionInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public byte* VersionData;

    public VkMicromapVersionInfoEXT()
    {
        sType = VkStructureType.MicromapVersionInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkMultiDrawIndexedInfoEXT
{
    [FieldOffset(0)] public int FirstIndex;
    [FieldOffset(4)] public int IndexCount;
    /// <summary>
    /// VertexOffset is signed and is added to each fetched index before the vertex lookup. For
    /// example, index 10 with an offset of -4 reads vertex 6.
    /// </summary>
    [FieldOffset(8)] public int VertexOffset;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkMultiDrawInfoEXT
{
    [FieldOffset(0)] public int FirstVertex;
    [FieldOffset(4)] public int VertexCount;
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkMultisampledRenderToSingleSampledInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public Bool32 MultisampledRenderToSingleSampledEnable;
    [FieldOffset(20)] public VkSampleCountFlags RasterizationSamples;

    public VkMultisampledRenderToSingleSampledInfoEXT()
    {
        sType = VkStructureType.MultisampledRenderToSingleSampledInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkMultisamplePropertiesEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkExtent2D MaxSampleLocationGridSize;

    public VkMultisamplePropertiesEXT()
    {
        sType = VkStructureType.MultisamplePropertiesEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkMultiviewPerViewAttributesInfoNVX
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public Bool32 PerViewAttributes;
    /// <summary>
    /// The two Bool32 fields at 16 and 20 fill the struct exactly to its 24-byte size, with no
    /// trailing padding.
    /// </summary>
    [FieldOffset(20)] public Bool32 PerViewAttributesPositionXOnly;

    public VkMultiviewPerViewAttributesInfoNVX()
    {
        sType = VkStructureType.MultiviewPerViewAttributesInfoNVX;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkMultiviewPerViewRenderAreasRenderPassBeginInfoQCOM
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    /// <summary>
    /// PerViewRenderAreaCount gives how many VkRect2D entries are read through PerViewRenderAreas.
    /// Padding after the count aligns the pointer at 24.
    /// </summary>
    [FieldOffset(16)] public int PerViewRenderAreaCount;
    [FieldOffset(24)] public VkRect2D* PerViewRenderAreas;

    public VkMultiviewPerViewRenderAreasRenderPassBeginInfoQCOM()
    {
        sType = VkStructureType.MultiviewPerViewRenderAreasRenderPassBeginInfoQCOM;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkMutableDescriptorTypeCreateInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    /// <summary>
    /// MutableDescriptorTypeListCount gives how many list entries MutableDescriptorTypeLists points
    /// to. Each entry names its own array of descriptor types.
    /// </summary>
    [FieldOffset(16)] public int MutableDescriptorTypeListCount;
    [FieldOffset(24)] public VkMutableDescriptorTypeListEXT* MutableDescriptorTypeLists;

    public VkMutableDescriptorTypeCreateInfoEXT()
    {
        sType = VkStructureType.MutableDescriptorTypeCreateInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct VkMutableDescriptorTypeListEXT
{
    /// <summary>
    /// The count is padded from 4 to 8 bytes so that DescriptorTypes is aligned. That makes 16
    /// bytes with no tag, which suits storing the struct in arrays.
    /// </summary>
    [FieldOffset(0)] public int DescriptorTypeCount;
    [FieldOffset(8)] public VkDescriptorType* DescriptorTypes;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkOffset2D
{
    [FieldOffset(0)] public int X;
    [FieldOffset(4)] public int Y;

    /// <summary>
    /// The explicit parameterless constructor assigns nothing, so new VkOffset2D() and
    /// default(VkOffset2D) both give (0, 0).
    /// </summary>
    public VkOffset2D() { }
    public VkOffset2D(int x, int y)
    {
        X = x;
        Y = y;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkOffset3D
{
    [FieldOffset(0)] public int X;
    [FieldOffset(4)] public int Y;
    [FieldOffset(8)] public int Z;

    public VkOffset3D() { }
    public VkOffset3D(int x, int y, int z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkOpaqueCaptureDataCreateInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    /// <summary>
    /// Data points to a host address range rather than holding it inline. The range it addresses
    /// must outlive any use of this struct.
    /// </summary>
    [FieldOffset(16)] public VkHostAddressRangeConstEXT* Data;

    public VkOpaqueCaptureDataCreateInfoEXT()
    {
        sType = VkStructureType.OpaqueCaptureDataCreateInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkOpaqueCaptureDescriptorDataCreateInfoEXT
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public void* OpaqueCaptureDescriptorData;

    public VkOpaqueCaptureDescriptorDataCreateInfoEXT()
    {
        sType = VkStructureType.OpaqueCaptureDescriptorDataCreateInfoEXT;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkOpticalFlowExecuteInfoNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkOpticalFlowExecuteFlagsNV Flags;
    /// <summary>
    /// RegionCount at 20 shares an 8-byte slot with Flags at 16. Regions therefore follows at 24
    /// with no padding and is read for RegionCount rectangles.
    /// </summary>
    [FieldOffset(20)] public int RegionCount;
    [FieldOffset(24)] public VkRect2D* Regions;

    public VkOpticalFlowExecuteInfoNV()
    {
        sType = VkStructureType.OpticalFlowExecuteInfoNV;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkOpticalFlowImageFormatInfoNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkOpticalFlowUsageFlagsNV Usage;

    public VkOpticalFlowImageFormatInfoNV()
    {
        sType = VkStructureType.OpticalFlowImageFormatInfoNV;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkOpticalFlowImageFormatPropertiesNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkFormat Format;

    public VkOpticalFlowImageFormatPropertiesNV()
    {
        // Format starts as Undefined. As a query output, it is overwritten with each format that
        // is reported.
        Format = VkFormat.Undefined;
        sType = VkStructureType.OpticalFlowImageFormatPropertiesNV;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkOpticalFlowSessionCreateInfoNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public int Width;
    [FieldOffset(20)] public int Height;
    [FieldOffset(24)] public VkFormat ImageFormat;
    [FieldOffset(28)] public VkFormat FlowVectorFormat;
    [FieldOffset(32)] public VkFormat CostFormat;
    [FieldOffset(36)] public VkOpticalFlowGridSizeFlagsNV OutputGridSize;
    [FieldOffset(40)] public VkOpticalFlowGridSizeFlagsNV HintGridSize;
    [FieldOffset(44)] public VkOpticalFlowPerformanceLevelNV PerformanceLevel;
    [FieldOffset(48)] public VkOpticalFlowSessionCreateFlagsNV Flags;

    public VkOpticalFlowSessionCreateInfoNV()
    {
        // All three formats and the performance level start at undefined or unknown values, so
        // nothing here selects a usable configuration. Flags at 48, plus 4 bytes of padding, fills
        // the 56-byte size.
        ImageFormat = VkFormat.Undefined;
        FlowVectorFormat = VkFormat.Undefined;
        CostFormat = VkFormat.Undefined;
        PerformanceLevel = VkOpticalFlowPerformanceLevelNV.UnknownNV;
        sType = VkStructureType.OpticalFlowSessionCreateInfoNV;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkOpticalFlowSessionCreatePrivateDataInfoNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    /// <summary>
    /// Id and Size share one 8-byte slot before the pointer at 24. Size is the byte count of the
    /// block that PrivateData points to.
    /// </summary>
    [FieldOffset(16)] public int Id;
    [FieldOffset(20)] public int Size;
    [FieldOffset(24)] public void* PrivateData;

    public VkOpticalFlowSessionCreatePrivateDataInfoNV()
    {
        sType = VkStructureType.OpticalFlowSessionCreatePrivateDataInfoNV;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkOutOfBandQueueTypeInfoNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkOutOfBandQueueTypeNV QueueType;

    public VkOutOfBandQueueTypeInfoNV()
    {
        // The render queue type is preselected. Any other queue type must be assigned after
        // construction.
        QueueType = VkOutOfBandQueueTypeNV.RenderNV;
        sType = VkStructureType.OutOfBandQueueTypeInfoNV;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPartitionedAccelerationStructureFlagsNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public Bool32 EnablePartitionTranslation;

    public VkPartitionedAccelerationStructureFlagsNV()
    {
        sType = VkStructureType.PartitionedAccelerationStructureFlagsNV;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPartitionedAccelerationStructureInstancesInputNV
{
    [FieldOffset(0)]  internal readonly VkStructureType sType;
    [FieldOffset(8)]  public void* Next;
    [FieldOffset(16)] public VkBuildAccelerationStructureFlagsKHR Flags;
    /// <summary>
    /// After Flags, four ints pack from 20 to 36. The 40-byte size adds 4 trailing bytes so that
    /// arrays of this struct keep 8-byte alignment for Next.
    /// </summary>
    [FieldOffset(20)] public int InstanceCount;
    [FieldOffset(24)] public int MaxInstancePerPartitionCount;
    [FieldOffset(28)] public int PartitionCount;
    [FieldOffset(32)] public int MaxInstanceInGlobalPartitionCount;

    public VkPartitionedAccelerationStructureInstancesInputNV()
    {
        sType = VkStructureType.PartitionedAccelerationStructureInstancesInputNV;
    }
}

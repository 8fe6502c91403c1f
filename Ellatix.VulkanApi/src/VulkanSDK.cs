/*
 * Declares structs with fixed byte layouts that match Vulkan and VP9 video-standard C structures,
 * so they can be handed to native code by pointer. Every field has an explicit FieldOffset and
 * every struct a fixed Size, so this file sets the padding and alignment rather than the runtime.
 * Structs that begin with sType get that tag only from their parameterless constructor, and link
 * extension structures through the Next pointer at offset 8. Flag structs store several C
 * bit-fields in one shared 32-bit word, read and written through BitFields helpers.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

#pragma warning disable
namespace Ellatix.VulkanApi;


/// <summary>
/// Layout: a 4-byte flags word, four single bytes at offsets 4 to 7, then ColorSpace at 8, for 12
/// bytes in all. Reserved1 fills offset 7 so that ColorSpace starts on a 4-byte boundary.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct StdVideoVP9ColorConfig
{
    [FieldOffset(0)] public StdVideoVP9ColorConfigFlags Flags;
    [FieldOffset(4)] public byte BitDepth;
    [FieldOffset(5)] public byte SubsamplingX;
    [FieldOffset(6)] public byte SubsamplingY;
    [FieldOffset(7)] public byte Reserved1;


    [FieldOffset(8)] public StdVideoVP9ColorSpace ColorSpace;

    public StdVideoVP9ColorConfig()
    {
        Flags = default;
        BitDepth = default;
        SubsamplingX = default;
        SubsamplingY = default;
        Reserved1 = default;
        // ColorSpace is the only field set to a named member instead of default. As a result, a
        // value built with new() holds Unknown, while default(StdVideoVP9ColorConfig) holds
        // whichever member has the numeric value zero.
        ColorSpace = StdVideoVP9ColorSpace.Unknown;
    }
}

/// <summary>
/// Both private ints sit at offset 0, so they are two names for one 32-bit word. Each accessor
/// names a different bit position within that word rather than a separate field.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoVP9ColorConfigFlags
{
    [FieldOffset(0)]
    private int _colorRange;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoVP9ColorConfigFlags()
    {
        _colorRange = default;
        _reserved = default;
    }

    public bool ColorRange
    {
        // ColorRange is bit 0 of the shared word.
        get => BitFields.HasFlag(_colorRange, 0);
        set => BitFields.SetFlag(ref _colorRange, 0, value);
    }

    public int Reserved
    {
        // Read as a start bit and a width, 1 and 31 cover bits 1 through 31, which is every bit
        // above ColorRange (1 + 31 = 32).
        get => BitFields.ExtractRange(_reserved, 1, 31);
        set => BitFields.SetRange(ref _reserved, 1, 31, value);
    }
}

/// <summary>
/// Byte fields fill offsets 4 to 13. The offsets give LoopFilterRefDeltas four bytes (7 to 10) and
/// LoopFilterModeDeltas two bytes (12 to 13), which leaves two trailing bytes up to the declared
/// 16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct StdVideoVP9LoopFilter
{
    [FieldOffset(0)] public StdVideoVP9LoopFilterFlags Flags;
    [FieldOffset(4)] public byte LoopFilterLevel;
    [FieldOffset(5)] public byte LoopFilterSharpness;
    [FieldOffset(6)] public byte UpdateRefDelta;
    [FieldOffset(7)] public byte4 LoopFilterRefDeltas;
    [FieldOffset(11)] public byte UpdateModeDelta;
    [FieldOffset(12)] public byte2 LoopFilterModeDeltas;

    public StdVideoVP9LoopFilter()
    {
        Flags = default;
        LoopFilterLevel = default;
        LoopFilterSharpness = default;
        UpdateRefDelta = default;
        LoopFilterRefDeltas = default;
        UpdateModeDelta = default;
        LoopFilterModeDeltas = default;
    }
}

/// <summary>
/// All three private ints share offset 0, so they are aliases for one 32-bit flags word. The two
/// flags and the reserved range use separate bit positions within it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoVP9LoopFilterFlags
{
    [FieldOffset(0)]
    private int _loopFilterDeltaEnabled;

    [FieldOffset(0)]
    private int _loopFilterDeltaUpdate;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoVP9LoopFilterFlags()
    {
        _loopFilterDeltaEnabled = default;
        _loopFilterDeltaUpdate = default;
        _reserved = default;
    }

    public bool LoopFilterDeltaEnabled
    {
        // LoopFilterDeltaEnabled is bit 0.
        get => BitFields.HasFlag(_loopFilterDeltaEnabled, 0);
        set => BitFields.SetFlag(ref _loopFilterDeltaEnabled, 0, value);
    }

    public bool LoopFilterDeltaUpdate
    {
        // LoopFilterDeltaUpdate is bit 1 of the same word, so setting it does not move bit 0.
        get => BitFields.HasFlag(_loopFilterDeltaUpdate, 1);
        set => BitFields.SetFlag(ref _loopFilterDeltaUpdate, 1, value);
    }

    public int Reserved
    {
        // Start 2 and width 30 cover bits 2 through 31, the rest of the word above the two flags
        // (2 + 30 = 32).
        get => BitFields.ExtractRange(_reserved, 2, 30);
        set => BitFields.SetRange(ref _reserved, 2, 30, value);
    }
}

/// <summary>
/// Offsets: seven tree probabilities at 4 to 10, SegmentationPredProb at 11 to 13, eight
/// FeatureEnabled bytes at 14 to 21. FeatureData starts at 22 and may use the remaining 66 bytes of
/// the 88-byte struct.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct StdVideoVP9Segmentation
{
    [FieldOffset(0)] public StdVideoVP9SegmentationFlags Flags;
    [FieldOffset(4)] public fixed byte SegmentationTreeProbs[7];
    [FieldOffset(11)] public byte3 SegmentationPredProb;
    [FieldOffset(14)] public fixed byte FeatureEnabled[8];
    [FieldOffset(22)] public short_4_8 FeatureData;

    /// <summary>
    /// SegmentationTreeProbs and FeatureEnabled are fixed buffers. C# does not allow a fixed buffer
    /// to be assigned as a whole, so they are written one element at a time.
    /// </summary>
    public StdVideoVP9Segmentation()
    {
        Flags = default;
        SegmentationPredProb = default;
        FeatureData = default;
    }
}

/// <summary>
/// Five private ints alias one 32-bit word at offset 0. Four single-bit flags occupy bits 0 to 3,
/// and Reserved takes the rest.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct StdVideoVP9SegmentationFlags
{
    [FieldOffset(0)]
    private int _segmentationUpdateMap;

    [FieldOffset(0)]
    private int _segmentationTemporalUpdate;

    [FieldOffset(0)]
    private int _segmentationUpdateData;

    [FieldOffset(0)]
    private int _segmentationAbsOrDeltaUpdate;

    [FieldOffset(0)]
    private int _reserved;

    public StdVideoVP9SegmentationFlags()
    {
        _segmentationUpdateMap = default;
        _segmentationTemporalUpdate = default;
        _segmentationUpdateData = default;
        _segmentationAbsOrDeltaUpdate = default;
        _reserved = default;
    }

    public bool SegmentationUpdateMap
    {
        // SegmentationUpdateMap is bit 0.
        get => BitFields.HasFlag(_segmentationUpdateMap, 0);
        set => BitFields.SetFlag(ref _segmentationUpdateMap, 0, value);
    }

    public bool SegmentationTemporalUpdate
    {
        // SegmentationTemporalUpdate is bit 1.
        get => BitFields.HasFlag(_segmentationTemporalUpdate, 1);
        set => BitFields.SetFlag(ref _segmentationTemporalUpdate, 1, value);
    }

    public bool SegmentationUpdateData
    {
        // SegmentationUpdateData is bit 2.
        get => BitFields.HasFlag(_segmentationUpdateData, 2);
        set => BitFields.SetFlag(ref _segmentationUpdateData, 2, value);
    }

    public bool SegmentationAbsOrDeltaUpdate
    {
        // SegmentationAbsOrDeltaUpdate is bit 3.
        get => BitFields.HasFlag(_segmentationAbsOrDeltaUpdate, 3);
        set => BitFields.SetFlag(ref _segmentationAbsOrDeltaUpdate, 3, value);
    }

    public int Reserved
    {
        // Start 4 and width 28 cover bits 4 through 31 (4 + 28 = 32), above the four flags.
        get => BitFields.ExtractRange(_reserved, 4, 28);
        set => BitFields.SetRange(ref _reserved, 4, 28, value);
    }
}

/// <summary>
/// The minimum corner comes first, then the maximum corner. That is six 4-byte floats, so each
/// record is 24 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkAabbPositionsKHR
{
    [FieldOffset(0)] public float MinX;
    [FieldOffset(4)] public float MinY;
    [FieldOffset(8)] public float MinZ;
    [FieldOffset(12)] public float MaxX;
    [FieldOffset(16)] public float MaxY;
    [FieldOffset(20)] public float MaxZ;

    public VkAabbPositionsKHR()
    {
        MinX = default;
        MinY = default;
        MinZ = default;
        MaxX = default;
        MaxY = default;
        MaxZ = default;
    }
}

/// <summary>
/// sType is 4 bytes, so offsets 4 to 7 are padding that aligns Next to 8. The same gap appears
/// after Mode (28 to 31) and after GeometryCount (52 to 55), ahead of 8-byte handles and pointers.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
public unsafe struct VkAccelerationStructureBuildGeometryInfoKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_BUILD_GEOMETRY_INFO_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkAccelerationStructureTypeKHR Type;
    [FieldOffset(20)] public VkBuildAccelerationStructureFlagsKHR Flags;
    [FieldOffset(24)] public VkBuildAccelerationStructureModeKHR Mode;
    [FieldOffset(32)] public VkAccelerationStructureKHR SrcAccelerationStructure;
    [FieldOffset(40)] public VkAccelerationStructureKHR DstAccelerationStructure;
    [FieldOffset(48)] public int GeometryCount;
    /// <summary>
    /// Vulkan expects GeometryCount entries to be supplied through exactly one of Geometries or
    /// ppGeometries. Geometries is a contiguous array, while ppGeometries is an array of pointers
    /// to individual entries.
    /// </summary>
    [FieldOffset(56)] public VkAccelerationStructureGeometryKHR* Geometries;
    [FieldOffset(64)] public VkAccelerationStructureGeometryKHR** ppGeometries;
    /// <summary>
    /// ScratchData takes the final 8 bytes. It addresses the scratch memory that the build uses.
    /// </summary>
    [FieldOffset(72)] public VkDeviceOrHostAddressKHR ScratchData;

    public VkAccelerationStructureBuildGeometryInfoKHR()
    {
        Next = default;
        Type = default;
        Flags = default;
        Mode = default;
        SrcAccelerationStructure = default;
        DstAccelerationStructure = default;
        GeometryCount = default;
        Geometries = default;
        ppGeometries = default;
        ScratchData = default;
        // sType is internal and readonly, so only this constructor sets it. An instance made with
        // default, or as an element of a newly allocated array, skips the constructor and keeps
        // sType at zero.
        sType = VkStructureType.AccelerationStructureBuildGeometryInfoKHR;
    }
}

/// <summary>
/// These are four 4-byte ints with no padding, so the struct is 16 bytes. It describes the range of
/// primitives consumed from one geometry in a build.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkAccelerationStructureBuildRangeInfoKHR
{
    [FieldOffset(0)] public int PrimitiveCount;
    [FieldOffset(4)] public int PrimitiveOffset;
    [FieldOffset(8)] public int FirstVertex;
    [FieldOffset(12)] public int TransformOffset;

    public VkAccelerationStructureBuildRangeInfoKHR()
    {
        PrimitiveCount = default;
        PrimitiveOffset = default;
        FirstVertex = default;
        TransformOffset = default;
    }
}

/// <summary>
/// The three ByteSize64 fields sit at 16, 24 and 32. Native code fills them with the storage size
/// and the scratch sizes needed for an update and for a full build.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkAccelerationStructureBuildSizesInfoKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_BUILD_SIZES_INFO_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public ByteSize64 AccelerationStructureSize;
    [FieldOffset(24)] public ByteSize64 UpdateScratchSize;
    [FieldOffset(32)] public ByteSize64 BuildScratchSize;

    public VkAccelerationStructureBuildSizesInfoKHR()
    {
        Next = default;
        AccelerationStructureSize = default;
        UpdateScratchSize = default;
        BuildScratchSize = default;
        sType = VkStructureType.AccelerationStructureBuildSizesInfoKHR;
    }
}

/// <summary>
/// The struct holds both a KHR and an NV acceleration-structure handle, at 16 and 24. Vulkan
/// expects only one of them to be set for a given capture.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkAccelerationStructureCaptureDescriptorDataInfoEXT
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_CAPTURE_DESCRIPTOR_DATA_INFO_EXT"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkAccelerationStructureKHR AccelerationStructure;
    [FieldOffset(24)] public VkAccelerationStructureNV AccelerationStructureNV;

    public VkAccelerationStructureCaptureDescriptorDataInfoEXT()
    {
        Next = default;
        AccelerationStructure = default;
        AccelerationStructureNV = default;
        sType = VkStructureType.AccelerationStructureCaptureDescriptorDataInfoEXT;
    }
}

/// <summary>
/// The offsets give AddressRange 16 bytes (24 to 39). AddressFlags and Type then share the final 8
/// bytes, at 40 and 44.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkAccelerationStructureCreateInfo2KHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_CREATE_INFO_2_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkAccelerationStructureCreateFlagsKHR CreateFlags;
    [FieldOffset(24)] public VkDeviceAddressRangeKHR AddressRange;
    [FieldOffset(40)] public VkAddressCommandFlagsKHR AddressFlags;
    [FieldOffset(44)] public VkAccelerationStructureTypeKHR Type;

    public VkAccelerationStructureCreateInfo2KHR()
    {
        Next = default;
        CreateFlags = default;
        AddressRange = default;
        AddressFlags = default;
        Type = default;
        sType = VkStructureType.AccelerationStructureCreateInfo2KHR;
    }
}

/// <summary>
/// The structure is placed in Buffer starting at Offset and spanning Size bytes. DeviceAddress sits
/// last, at 56.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkAccelerationStructureCreateInfoKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_CREATE_INFO_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkAccelerationStructureCreateFlagsKHR CreateFlags;
    [FieldOffset(24)] public VkBuffer Buffer;
    [FieldOffset(32)] public ByteSize64 Offset;
    [FieldOffset(40)] public ByteSize64 Size;
    [FieldOffset(48)] public VkAccelerationStructureTypeKHR Type;
    [FieldOffset(56)] public VkDeviceAddress DeviceAddress;

    public VkAccelerationStructureCreateInfoKHR()
    {
        Next = default;
        CreateFlags = default;
        Buffer = default;
        Offset = default;
        Size = default;
        Type = default;
        DeviceAddress = default;
        sType = VkStructureType.AccelerationStructureCreateInfoKHR;
    }
}

/// <summary>
/// Info is embedded by value from offset 24 and takes the remaining 40 bytes of the struct.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkAccelerationStructureCreateInfoNV
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_CREATE_INFO_NV"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public ByteSize64 CompactedSize;
    [FieldOffset(24)] public VkAccelerationStructureInfoNV Info;

    public VkAccelerationStructureCreateInfoNV()
    {
        Next = default;
        CompactedSize = default;
        Info = default;
        sType = VkStructureType.AccelerationStructureCreateInfoNV;
    }
}

/// <summary>
/// This struct names only the acceleration structure whose device address is being requested.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkAccelerationStructureDeviceAddressInfoKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_DEVICE_ADDRESS_INFO_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkAccelerationStructureKHR AccelerationStructure;

    public VkAccelerationStructureDeviceAddressInfoKHR()
    {
        Next = default;
        AccelerationStructure = default;
        sType = VkStructureType.AccelerationStructureDeviceAddressInfoKHR;
    }
}

/// <summary>
/// Stride is the byte distance between consecutive AABB records at Data. For tightly packed
/// VkAabbPositionsKHR values it is 24, since each record holds six 4-byte floats.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkAccelerationStructureGeometryAabbsDataKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_AABBS_DATA_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceOrHostAddressConstKHR Data;
    [FieldOffset(24)] public ByteSize64 Stride;

    public VkAccelerationStructureGeometryAabbsDataKHR()
    {
        Next = default;
        Data = default;
        Stride = default;
        sType = VkStructureType.AccelerationStructureGeometryAabbsDataKHR;
    }
}

/// <summary>
/// All three members start at offset 0, so they overlap like a C union. The size of 64 matches the
/// largest member, Triangles, while Aabbs and Instances use only the first 32 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkAccelerationStructureGeometryDataKHR
{
    [FieldOffset(0)] public VkAccelerationStructureGeometryTrianglesDataKHR Triangles;
    [FieldOffset(0)] public VkAccelerationStructureGeometryAabbsDataKHR Aabbs;
    [FieldOffset(0)] public VkAccelerationStructureGeometryInstancesDataKHR Instances;

    public VkAccelerationStructureGeometryDataKHR()
    {
        // Each assignment writes zeroed bytes over the same storage, so after the constructor all
        // 64 bytes are zero, including each member's sType. To get the correct tag, assign a
        // member created with its own new() constructor.
        Triangles = default;
        Aabbs = default;
        Instances = default;
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkAccelerationStructureGeometryInstancesDataKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_INSTANCES_DATA_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// ArrayOfPointers is 4 bytes, so offsets 20 to 23 are padding before Data. When it is true,
    /// Data addresses an array of pointers to instances rather than the instances themselves.
    /// </summary>
    [FieldOffset(16)] public Bool32 ArrayOfPointers;
    [FieldOffset(24)] public VkDeviceOrHostAddressConstKHR Data;

    public VkAccelerationStructureGeometryInstancesDataKHR()
    {
        Next = default;
        ArrayOfPointers = default;
        Data = default;
        sType = VkStructureType.AccelerationStructureGeometryInstancesDataKHR;
    }
}

/// <summary>
/// Geometry spans offsets 24 to 87, and Flags follows at 88. The last 4 bytes pad the struct to 96,
/// a multiple of 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 96)]
public unsafe struct VkAccelerationStructureGeometryKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// GeometryType selects which overlapping member of Geometry is meaningful. Only that member's
    /// contents are read.
    /// </summary>
    [FieldOffset(16)] public VkGeometryTypeKHR GeometryType;
    [FieldOffset(24)] public VkAccelerationStructureGeometryDataKHR Geometry;
    [FieldOffset(88)] public VkGeometryFlagsKHR Flags;

    public VkAccelerationStructureGeometryKHR()
    {
        Next = default;
        GeometryType = default;
        Geometry = default;
        Flags = default;
        sType = VkStructureType.AccelerationStructureGeometryKHR;
    }
}

/// <summary>
/// Vertices, radii and indices each have a format or type, an address and a byte stride.
/// IndexingMode and EndCapsMode share the final 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 96)]
public unsafe struct VkAccelerationStructureGeometryLinearSweptSpheresDataNV
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_LINEAR_SWEPT_SPHERES_DATA_NV"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkFormat VertexFormat;
    [FieldOffset(24)] public VkDeviceOrHostAddressConstKHR VertexData;
    [FieldOffset(32)] public ByteSize64 VertexStride;
    [FieldOffset(40)] public VkFormat RadiusFormat;
    [FieldOffset(48)] public VkDeviceOrHostAddressConstKHR RadiusData;
    [FieldOffset(56)] public ByteSize64 RadiusStride;
    [FieldOffset(64)] public VkIndexType IndexType;
    [FieldOffset(72)] public VkDeviceOrHostAddressConstKHR IndexData;
    [FieldOffset(80)] public ByteSize64 IndexStride;
    /// <summary>
    /// These two 4-byte enums at 88 and 92 are the only fields this struct has beyond the spheres
    /// layout that follows.
    /// </summary>
    [FieldOffset(88)] public VkRayTracingLssIndexingModeNV IndexingMode;
    [FieldOffset(92)] public VkRayTracingLssPrimitiveEndCapsModeNV EndCapsMode;

    public VkAccelerationStructureGeometryLinearSweptSpheresDataNV()
    {
        Next = default;
        VertexFormat = default;
        VertexData = default;
        VertexStride = default;
        RadiusFormat = default;
        RadiusData = default;
        RadiusStride = default;
        IndexType = default;
        IndexData = default;
        IndexStride = default;
        IndexingMode = default;
        EndCapsMode = default;
        sType = VkStructureType.AccelerationStructureGeometryLinearSweptSpheresDataNV;
    }
}

/// <summary>
/// UsageCounts and ppUsageCounts are alternative ways to supply UsageCountsCount entries: a
/// contiguous array, or an array of pointers to individual entries.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkAccelerationStructureGeometryMicromapDataKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_MICROMAP_DATA_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int UsageCountsCount;
    [FieldOffset(24)] public VkMicromapUsageKHR* UsageCounts;
    [FieldOffset(32)] public VkMicromapUsageKHR** ppUsageCounts;
    [FieldOffset(40)] public VkDeviceAddress Data;
    [FieldOffset(48)] public VkDeviceAddress TriangleArray;
    [FieldOffset(56)] public ByteSize64 TriangleArrayStride;

    public VkAccelerationStructureGeometryMicromapDataKHR()
    {
        Next = default;
        UsageCountsCount = default;
        UsageCounts = default;
        ppUsageCounts = default;
        Data = default;
        TriangleArray = default;
        TriangleArrayStride = default;
        sType = VkStructureType.AccelerationStructureGeometryMicromapDataKHR;
    }
}

/// <summary>
/// VertexData is the only payload field. It supplies an additional set of vertex positions for a
/// triangle geometry, reached through that geometry's Next chain.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkAccelerationStructureGeometryMotionTrianglesDataNV
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_MOTION_TRIANGLES_DATA_NV"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceOrHostAddressConstKHR VertexData;

    public VkAccelerationStructureGeometryMotionTrianglesDataNV()
    {
        Next = default;
        VertexData = default;
        sType = VkStructureType.AccelerationStructureGeometryMotionTrianglesDataNV;
    }
}

/// <summary>
/// The layout is the same as the linear-swept-spheres struct up to IndexStride at 80, which ends
/// this struct at 88 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct VkAccelerationStructureGeometrySpheresDataNV
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_SPHERES_DATA_NV"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkFormat VertexFormat;
    [FieldOffset(24)] public VkDeviceOrHostAddressConstKHR VertexData;
    [FieldOffset(32)] public ByteSize64 VertexStride;
    [FieldOffset(40)] public VkFormat RadiusFormat;
    [FieldOffset(48)] public VkDeviceOrHostAddressConstKHR RadiusData;
    [FieldOffset(56)] public ByteSize64 RadiusStride;
    [FieldOffset(64)] public VkIndexType IndexType;
    [FieldOffset(72)] public VkDeviceOrHostAddressConstKHR IndexData;
    [FieldOffset(80)] public ByteSize64 IndexStride;

    public VkAccelerationStructureGeometrySpheresDataNV()
    {
        Next = default;
        VertexFormat = default;
        VertexData = default;
        VertexStride = default;
        RadiusFormat = default;
        RadiusData = default;
        RadiusStride = default;
        IndexType = default;
        IndexData = default;
        IndexStride = default;
        sType = VkStructureType.AccelerationStructureGeometrySpheresDataNV;
    }
}

/// <summary>
/// This layout fills exactly 64 bytes, which sets the size of the geometry data union.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkAccelerationStructureGeometryTrianglesDataKHR
{
    /// <summary>Value that must be <see cref="VK_STRUCTURE_TYPE_ACCELERATION_STRUCTURE_GEOMETRY_TRIANGLES_DATA_KHR"/> .</summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkFormat VertexFormat;
    [FieldOffset(24)] public VkDeviceOrHostAddressConstKHR VertexData;
    [FieldOffset(32)] public ByteSize64 VertexStride;
    /// <summary>
    /// MaxVertex and IndexType share one 8-byte slot at 40 and 44, so IndexData starts at 48 with
    /// no padding.
    /// </summary>
    [FieldOffset(40)] public int MaxVertex;
    [FieldOffset(44)] public VkIndexType IndexType;
    [FieldOffset(48)] public VkDeviceOrHostAddressConstKHR IndexData;
    /// <summary>
    /// TransformData takes the last 8 bytes and addresses an optional transform applied to the
    /// vertices.
    /// </summary>
    [FieldOffset(56)] public VkDeviceOrHostAddressConstKHR TransformData;

    public VkAccelerationStructureGeometryTrianglesDataKHR()
    {
        Next = default;
        VertexFormat = default;
        VertexData = default;
        VertexStride = default;
        MaxVertex = default;
        IndexType = default;
        IndexData = default;
        TransformData = default;
        sType = VkStructureType.AccelerationStructureGeometryTrianglesDataKHR;
    }
}

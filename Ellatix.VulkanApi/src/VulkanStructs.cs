using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

#pragma warning disable CA1712 // Do not prefix enum values with type name

#pragma warning disable CA1028 // Enum Storage should be Int32
#pragma warning disable CA1008 // Enums should have zero value
#pragma warning disable CA1401 // P/Invokes should not be visible
#pragma warning disable CA2101 // Specify marshaling for P/Invoke string arguments
#pragma warning disable CA1707 // Identifiers should not contain underscores
#pragma warning disable IDE0049 // Use language keywords instead of framework type names for type references
#pragma warning disable SYSLIB1054 // Use DllImport instead of LibraryImport

#pragma warning restore CA1401 // P/Invokes should not be visible

/// <summary>
/// Each struct uses explicit offsets and a fixed Size, so the managed layout matches the native
/// block byte for byte. The field order in source does not matter, but no offset or Size may change
/// without the native layout changing with it. The offsets assume 8-byte pointers: Next always sits
/// at offset 8, and every pointer field sits on an 8-byte boundary.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkVideoEncodeH265RateControlInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The 4-byte tag at offset 0 is followed by 4 bytes of padding, so Next starts at 8 and the
    /// first payload field at 16. Flags through SubLayerCount take four bytes each, running from 16
    /// to 36, and Size = 40 pads the block to a multiple of 8.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeH265RateControlFlagsKHR Flags;

    [FieldOffset(20)]
    public int GopFrameCount;

    [FieldOffset(24)]
    public int IdrPeriod;

    [FieldOffset(28)]
    public int ConsecutiveBFrameCount;

    [FieldOffset(32)]
    public int SubLayerCount;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265RateControlInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeH265RateControlInfoKHR()
    {
        // The parameterless constructor runs only for "new T()". A default(T) value or a freshly
        // allocated array element skips it and leaves sType at zero, so these blocks must be built
        // with "new".
        Next = default;
        Flags = VkVideoEncodeH265RateControlFlagsKHR.None;
        GopFrameCount = 0;
        IdrPeriod = 0;
        ConsecutiveBFrameCount = 0;
        SubLayerCount = 0;
        // sType is readonly and can only be set here. Assigning it last has no effect on the
        // result, since every other field is also written in this constructor.
        sType = VkStructureType.VideoEncodeH265RateControlInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkVideoEncodeH265RateControlLayerInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Each Bool32 gate is paired with the value that follows it. The value block takes the 12
    /// bytes up to the next gate: MinQp runs from 20 to 32, MaxQp from 36 to 48, and MaxFrameSize
    /// from 52 to the end at 64.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 UseMinQp;

    [FieldOffset(20)]
    public VkVideoEncodeH265QpKHR MinQp;

    [FieldOffset(32)]
    public Bool32 UseMaxQp;

    [FieldOffset(36)]
    public VkVideoEncodeH265QpKHR MaxQp;

    [FieldOffset(48)]
    public Bool32 UseMaxFrameSize;

    [FieldOffset(52)]
    public VkVideoEncodeH265FrameSizeKHR MaxFrameSize;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265RateControlLayerInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeH265RateControlLayerInfoKHR()
    {
        Next = default;
        // Every gate starts at default, and so does the value block it controls.
        UseMinQp = default;
        MinQp = default;
        UseMaxQp = default;
        MaxQp = default;
        UseMaxFrameSize = default;
        MaxFrameSize = default;
        sType = VkStructureType.VideoEncodeH265RateControlLayerInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

/// <summary>
/// This block and the other capability, property and feedback blocks have their payload written by
/// the driver. Only sType and Next have to be set before the block is passed in.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeH265QuantizationMapCapabilitiesKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MinQpDelta;

    [FieldOffset(20)]
    public int MaxQpDelta;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265QuantizationMapCapabilitiesKHR"/> struct.
    /// </summary>
    public VkVideoEncodeH265QuantizationMapCapabilitiesKHR()
    {
        Next = default;
        MinQpDelta = 0;
        MaxQpDelta = 0;
        sType = VkStructureType.VideoEncodeH265QuantizationMapCapabilitiesKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkVideoEncodeH265SessionCreateInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The four-byte gate at 16 and the level at 20 fill the block exactly to its Size of 24.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 UseMaxLevelIdc;

    [FieldOffset(20)]
    public StdVideoH265LevelIdc MaxLevelIdc;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265SessionCreateInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeH265SessionCreateInfoKHR()
    {
        Next = default;
        UseMaxLevelIdc = default;
        // The level is set by name rather than left at default. The gate beside it is still
        // default, so the level only matters once the gate is set.
        MaxLevelIdc = StdVideoH265LevelIdc._10;
        sType = VkStructureType.VideoEncodeH265SessionCreateInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkVideoEncodeH265SessionParametersAddInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Each count is an int at an 8-byte slot, followed by 4 bytes of padding so that the array
    /// pointer after it lands on an 8-byte boundary. The pairs are VPS at 16/24, SPS at 32/40 and
    /// PPS at 48/56.
    /// </summary>
    [FieldOffset(16)]
    public int StdVPSCount;

    /// <summary>
    /// This pointer and the two after it are read as arrays of the matching count. With a count of
    /// 0, the pointer is left at default.
    /// </summary>
    [FieldOffset(24)]
    public unsafe StdVideoH265VideoParameterSet* StdVPSs;

    [FieldOffset(32)]
    public int StdSPSCount;

    [FieldOffset(40)]
    public unsafe StdVideoH265SequenceParameterSet* StdSPSs;

    [FieldOffset(48)]
    public int StdPPSCount;

    [FieldOffset(56)]
    public unsafe StdVideoH265PictureParameterSet* StdPPSs;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265SessionParametersAddInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeH265SessionParametersAddInfoKHR()
    {
        // All three counts start at zero and every array pointer starts at default, so a freshly
        // built block describes no parameter sets.
        Next = default;
        StdVPSCount = 0;
        StdVPSs = default;
        StdSPSCount = 0;
        StdSPSs = default;
        StdPPSCount = 0;
        StdPPSs = default;
        sType = VkStructureType.VideoEncodeH265SessionParametersAddInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkVideoEncodeH265SessionParametersCreateInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The three maximum counts fill 16 to 28. Bytes 28 to 32 are padding, which lets the pointer
    /// start on an 8-byte boundary at 32.
    /// </summary>
    [FieldOffset(16)]
    public int MaxStdVPSCount;

    [FieldOffset(20)]
    public int MaxStdSPSCount;

    [FieldOffset(24)]
    public int MaxStdPPSCount;

    /// <summary>
    /// This points to a separate add-info block, which must stay in place in memory for as long as
    /// this block is in use. It starts at default.
    /// </summary>
    [FieldOffset(32)]
    public VkVideoEncodeH265SessionParametersAddInfoKHR* ParametersAddInfo;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265SessionParametersCreateInfoKHR"/> struct.
    /// </summary>
    public VkVideoEncodeH265SessionParametersCreateInfoKHR()
    {
        Next = default;
        MaxStdVPSCount = 0;
        MaxStdSPSCount = 0;
        MaxStdPPSCount = 0;
        ParametersAddInfo = default;
        sType = VkStructureType.VideoEncodeH265SessionParametersCreateInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkVideoEncodeH265SessionParametersFeedbackInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Three four-byte flags fill 16 to 28, and Size = 32 adds 4 bytes of trailing padding.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 HasStdVPSOverrides;

    [FieldOffset(20)]
    public Bool32 HasStdSPSOverrides;

    [FieldOffset(24)]
    public Bool32 HasStdPPSOverrides;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265SessionParametersFeedbackInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeH265SessionParametersFeedbackInfoKHR()
    {
        Next = default;
        HasStdVPSOverrides = default;
        HasStdSPSOverrides = default;
        HasStdPPSOverrides = default;
        sType = VkStructureType.VideoEncodeH265SessionParametersFeedbackInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkVideoEncodeH265SessionParametersGetInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The three Write flags fill 16 to 28 and the three ids fill 28 to 40. The total of 40 is
    /// already a multiple of 8, so no tail padding is needed.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 WriteStdVPS;

    [FieldOffset(20)]
    public Bool32 WriteStdSPS;

    [FieldOffset(24)]
    public Bool32 WriteStdPPS;

    [FieldOffset(28)]
    public int StdVPSId;

    [FieldOffset(32)]
    public int StdSPSId;

    [FieldOffset(36)]
    public int StdPPSId;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeH265SessionParametersGetInfoKHR"/> struct.
    /// </summary>
    public VkVideoEncodeH265SessionParametersGetInfoKHR()
    {
        Next = default;
        WriteStdVPS = default;
        WriteStdSPS = default;
        WriteStdPPS = default;
        // Every id starts at 0, and every Write flag starts at default.
        StdVPSId = 0;
        StdSPSId = 0;
        StdPPSId = 0;
        sType = VkStructureType.VideoEncodeH265SessionParametersGetInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

/// <summary>
/// This is the largest block in the file at 128 bytes. Flags take 4 bytes at 16, then 4 bytes of
/// padding put DstBuffer on an 8-byte boundary at 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 128)]
public unsafe struct VkVideoEncodeInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkVideoEncodeFlagsKHR Flags;

    [FieldOffset(24)]
    public VkBuffer DstBuffer;

    /// <summary>
    /// Offset and range are 8-byte sizes at 32 and 40.
    /// </summary>
    [FieldOffset(32)]
    public ByteSize64 DstBufferOffset;

    [FieldOffset(40)]
    public ByteSize64 DstBufferRange;

    /// <summary>
    /// The embedded picture resource is stored inline rather than through a pointer. It takes the
    /// 48 bytes from 48 to 96.
    /// </summary>
    [FieldOffset(48)]
    public VkVideoPictureResourceInfoKHR SrcPictureResource;

    /// <summary>
    /// SetupReferenceSlot is a single pointer. ReferenceSlots is an array whose length is
    /// ReferenceSlotCount, held at 104 with 4 bytes of padding before the pointer at 112.
    /// </summary>
    [FieldOffset(96)]
    public VkVideoReferenceSlotInfoKHR* SetupReferenceSlot;

    [FieldOffset(104)]
    public int ReferenceSlotCount;

    [FieldOffset(112)]
    public VkVideoReferenceSlotInfoKHR* ReferenceSlots;

    /// <summary>
    /// The last int sits at 120, and 4 bytes of tail padding bring the block to 128.
    /// </summary>
    [FieldOffset(120)]
    public int PrecedingExternallyEncodedBytes;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeInfoKHR"/> struct.
    /// </summary>
    public VkVideoEncodeInfoKHR()
    {
        Next = default;
        Flags = VkVideoEncodeFlagsKHR.None;
        DstBuffer = default;
        DstBufferOffset = default;
        DstBufferRange = default;
        SrcPictureResource = default;
        SetupReferenceSlot = default;
        // The count starts at zero and both slot pointers start at default, so a new block
        // references no slots.
        ReferenceSlotCount = 0;
        ReferenceSlots = default;
        PrecedingExternallyEncodedBytes = 0;
        sType = VkStructureType.VideoEncodeInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkVideoEncodeIntraRefreshCapabilitiesKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Five four-byte fields run from 16 to 36. Size = 40 adds 4 bytes of padding.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeIntraRefreshModeFlagsKHR IntraRefreshModes;

    [FieldOffset(20)]
    public int MaxIntraRefreshCycleDuration;

    [FieldOffset(24)]
    public int MaxIntraRefreshActiveReferencePictures;

    [FieldOffset(28)]
    public Bool32 PartitionIndependentIntraRefreshRegions;

    [FieldOffset(32)]
    public Bool32 NonRectangularIntraRefreshRegions;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeIntraRefreshCapabilitiesKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeIntraRefreshCapabilitiesKHR()
    {
        Next = default;
        IntraRefreshModes = VkVideoEncodeIntraRefreshModeFlagsKHR.None;
        MaxIntraRefreshCycleDuration = 0;
        MaxIntraRefreshActiveReferencePictures = 0;
        PartitionIndependentIntraRefreshRegions = default;
        NonRectangularIntraRefreshRegions = default;
        sType = VkStructureType.VideoEncodeIntraRefreshCapabilitiesKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeIntraRefreshInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The two ints fill 16 to 24, exactly the block's Size.
    /// </summary>
    [FieldOffset(16)]
    public int IntraRefreshCycleDuration;

    [FieldOffset(20)]
    public int IntraRefreshIndex;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeIntraRefreshInfoKHR"/> struct.
    /// </summary>
    public VkVideoEncodeIntraRefreshInfoKHR()
    {
        Next = default;
        IntraRefreshCycleDuration = 0;
        IntraRefreshIndex = 0;
        sType = VkStructureType.VideoEncodeIntraRefreshInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeProfileRGBConversionInfoVALVE
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// A single Bool32 at 16 uses 4 bytes, and the remaining 4 are padding up to 24.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 PerformEncodeRgbConversion;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeProfileRGBConversionInfoVALVE"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeProfileRGBConversionInfoVALVE()
    {
        Next = default;
        PerformEncodeRgbConversion = default;
        sType = VkStructureType.VideoEncodeProfileRGBConversionInfoVALVE;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeQualityLevelInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// QualityLevel starts at 0.
    /// </summary>
    [FieldOffset(16)]
    public int QualityLevel;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeQualityLevelInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeQualityLevelInfoKHR()
    {
        Next = default;
        QualityLevel = 0;
        sType = VkStructureType.VideoEncodeQualityLevelInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeQualityLevelPropertiesKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Mode and layer count are four bytes each and fill 16 to 24.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeRateControlModeFlagsKHR PreferredRateControlMode;

    [FieldOffset(20)]
    public int PreferredRateControlLayerCount;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeQualityLevelPropertiesKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeQualityLevelPropertiesKHR()
    {
        Next = default;
        PreferredRateControlMode = VkVideoEncodeRateControlModeFlagsKHR.None;
        PreferredRateControlLayerCount = 0;
        sType = VkStructureType.VideoEncodeQualityLevelPropertiesKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeQuantizationMapCapabilitiesKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The extent is stored inline at 16 and fills the block to its Size of 24, which implies an
    /// 8-byte extent.
    /// </summary>
    [FieldOffset(16)]
    public VkExtent2D MaxQuantizationMapExtent;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeQuantizationMapCapabilitiesKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeQuantizationMapCapabilitiesKHR()
    {
        Next = default;
        MaxQuantizationMapExtent = default;
        sType = VkStructureType.VideoEncodeQuantizationMapCapabilitiesKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkVideoEncodeQuantizationMapInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The image view handle takes 8 bytes at 16, followed by the inline 8-byte extent at 24, for a
    /// total of 32.
    /// </summary>
    [FieldOffset(16)]
    public VkImageView QuantizationMap;

    [FieldOffset(24)]
    public VkExtent2D QuantizationMapExtent;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeQuantizationMapInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeQuantizationMapInfoKHR()
    {
        Next = default;
        QuantizationMap = default;
        QuantizationMapExtent = default;
        sType = VkStructureType.VideoEncodeQuantizationMapInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeQuantizationMapSessionParametersCreateInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Like the capabilities block, this holds one inline extent and ends at 24.
    /// </summary>
    [FieldOffset(16)]
    public VkExtent2D QuantizationMapTexelSize;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeQuantizationMapSessionParametersCreateInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeQuantizationMapSessionParametersCreateInfoKHR()
    {
        Next = default;
        QuantizationMapTexelSize = default;
        sType = VkStructureType.VideoEncodeQuantizationMapSessionParametersCreateInfoKHR;
    }
}
#pragma warning restore CA1401 // P/Invokes should not be visible

#pragma warning restore CA1401 // P/Invokes should not be visible

/// <summary>
/// Flags, mode and LayerCount fill 16 to 28. Bytes 28 to 32 are padding, so Layers lands on an
/// 8-byte boundary at 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkVideoEncodeRateControlInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFlags Flags;

    [FieldOffset(20)]
    public VkVideoEncodeRateControlModeFlagsKHR RateControlMode;

    [FieldOffset(24)]
    public int LayerCount;

    /// <summary>
    /// Layers is read as an array of LayerCount layer blocks. With a count of 0, the pointer is
    /// left at default.
    /// </summary>
    [FieldOffset(32)]
    public VkVideoEncodeRateControlLayerInfoKHR* Layers;

    /// <summary>
    /// The two buffer sizes are ints at 40 and 44, filling the block to its Size of 48.
    /// </summary>
    [FieldOffset(40)]
    public int VirtualBufferSizeInMs;

    [FieldOffset(44)]
    public int InitialVirtualBufferSizeInMs;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeRateControlInfoKHR"/> struct.
    /// </summary>
    public VkVideoEncodeRateControlInfoKHR()
    {
        Next = default;
        Flags = default;
        RateControlMode = VkVideoEncodeRateControlModeFlagsKHR.None;
        LayerCount = 0;
        Layers = default;
        VirtualBufferSizeInMs = 0;
        InitialVirtualBufferSizeInMs = 0;
        sType = VkStructureType.VideoEncodeRateControlInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkVideoEncodeRateControlLayerInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The two bitrates are nint fields at 16 and 24, eight bytes each under the 8-byte-pointer
    /// layout. The frame rate numerator and denominator follow at 32 and 36.
    /// </summary>
    [FieldOffset(16)]
    public nint AverageBitrate;

    [FieldOffset(24)]
    public nint MaxBitrate;

    [FieldOffset(32)]
    public int FrameRateNumerator;

    [FieldOffset(36)]
    public int FrameRateDenominator;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeRateControlLayerInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeRateControlLayerInfoKHR()
    {
        Next = default;
        AverageBitrate = 0;
        MaxBitrate = 0;
        FrameRateNumerator = 0;
        // The denominator starts at 0. A block left with that value describes no frame rate.
        FrameRateDenominator = 0;
        sType = VkStructureType.VideoEncodeRateControlLayerInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkVideoEncodeRGBConversionCapabilitiesVALVE
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The capability fields use the plural flag sets. The session create block below uses the same
    /// types at the same offsets, 16 to 32.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeRGBModelConversionFlagsVALVE RgbModels;

    [FieldOffset(20)]
    public VkVideoEncodeRGBRangeCompressionFlagsVALVE RgbRanges;

    [FieldOffset(24)]
    public VkVideoEncodeRGBChromaOffsetFlagsVALVE XChromaOffsets;

    [FieldOffset(28)]
    public VkVideoEncodeRGBChromaOffsetFlagsVALVE YChromaOffsets;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeRGBConversionCapabilitiesVALVE"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeRGBConversionCapabilitiesVALVE()
    {
        Next = default;
        RgbModels = VkVideoEncodeRGBModelConversionFlagsVALVE.None;
        RgbRanges = VkVideoEncodeRGBRangeCompressionFlagsVALVE.None;
        XChromaOffsets = VkVideoEncodeRGBChromaOffsetFlagsVALVE.None;
        YChromaOffsets = VkVideoEncodeRGBChromaOffsetFlagsVALVE.None;
        sType = VkStructureType.VideoEncodeRGBConversionCapabilitiesVALVE;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeSessionIntraRefreshCreateInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkVideoEncodeIntraRefreshModeFlagsKHR IntraRefreshMode;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeSessionIntraRefreshCreateInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeSessionIntraRefreshCreateInfoKHR()
    {
        Next = default;
        // IntraRefreshMode starts at None.
        IntraRefreshMode = VkVideoEncodeIntraRefreshModeFlagsKHR.None;
        sType = VkStructureType.VideoEncodeSessionIntraRefreshCreateInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeSessionParametersFeedbackInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The single Bool32 at 16 is followed by 4 bytes of padding up to 24.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 HasOverrides;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeSessionParametersFeedbackInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeSessionParametersFeedbackInfoKHR()
    {
        Next = default;
        HasOverrides = default;
        sType = VkStructureType.VideoEncodeSessionParametersFeedbackInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeSessionParametersGetInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The session parameters handle takes 8 bytes at 16, which fills the block to 24.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoSessionParametersKHR VideoSessionParameters;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeSessionParametersGetInfoKHR"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeSessionParametersGetInfoKHR()
    {
        Next = default;
        VideoSessionParameters = default;
        sType = VkStructureType.VideoEncodeSessionParametersGetInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkVideoEncodeSessionRGBConversionCreateInfoVALVE
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// One value per field, stored at the same offsets as the capability block.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeRGBModelConversionFlagsVALVE RgbModel;

    [FieldOffset(20)]
    public VkVideoEncodeRGBRangeCompressionFlagsVALVE RgbRange;

    [FieldOffset(24)]
    public VkVideoEncodeRGBChromaOffsetFlagsVALVE XChromaOffset;

    [FieldOffset(28)]
    public VkVideoEncodeRGBChromaOffsetFlagsVALVE YChromaOffset;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeSessionRGBConversionCreateInfoVALVE"/> struct.
    /// </summary>
    public unsafe VkVideoEncodeSessionRGBConversionCreateInfoVALVE()
    {
        Next = default;
        RgbModel = VkVideoEncodeRGBModelConversionFlagsVALVE.None;
        RgbRange = VkVideoEncodeRGBRangeCompressionFlagsVALVE.None;
        XChromaOffset = VkVideoEncodeRGBChromaOffsetFlagsVALVE.None;
        YChromaOffset = VkVideoEncodeRGBChromaOffsetFlagsVALVE.None;
        sType = VkStructureType.VideoEncodeSessionRGBConversionCreateInfoVALVE;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkVideoEncodeUsageInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Two four-byte flag sets and the tuning mode fill 16 to 28. Size = 32 adds 4 bytes of
    /// padding.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeUsageFlagsKHR VideoUsageHints;

    [FieldOffset(20)]
    public VkVideoEncodeContentFlagsKHR VideoContentHints;

    [FieldOffset(24)]
    public VkVideoEncodeTuningModeKHR TuningMode;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEncodeUsageInfoKHR"/> struct.
    /// </summary>
    public VkVideoEncodeUsageInfoKHR()
    {
        Next = default;
        VideoUsageHints = VkVideoEncodeUsageFlagsKHR.None;
        VideoContentHints = VkVideoEncodeContentFlagsKHR.None;
        // TuningMode is the only field here set to a named member rather than None or zero.
        TuningMode = VkVideoEncodeTuningModeKHR.DefaultKHR;
        sType = VkStructureType.VideoEncodeUsageInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEndCodingInfoKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Flags is the plain VkFlags type and starts at default.
    /// </summary>
    [FieldOffset(16)]
    public VkFlags Flags;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoEndCodingInfoKHR"/> struct.
    /// </summary>
    public VkVideoEndCodingInfoKHR()
    {
        Next = default;
        Flags = default;
        sType = VkStructureType.VideoEndCodingInfoKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoFormatAV1QuantizationMapPropertiesKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The flag set at 16 is followed by 4 bytes of padding up to 24.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeAV1SuperblockSizeFlagsKHR CompatibleSuperblockSizes;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoFormatAV1QuantizationMapPropertiesKHR"/> struct.
    /// </summary>
    public unsafe VkVideoFormatAV1QuantizationMapPropertiesKHR()
    {
        Next = default;
        CompatibleSuperblockSizes = VkVideoEncodeAV1SuperblockSizeFlagsKHR.None;
        sType = VkStructureType.VideoFormatAV1QuantizationMapPropertiesKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoFormatH265QuantizationMapPropertiesKHR
{
    /// <summary>
    /// The <see cref="VkStructureType"/> value of this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see cref="VkNextPtr"/> or <see cref="VkNullPtr"/>.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Same layout as the AV1 block above, with the flag set at 16 in a 24-byte block.
    /// </summary>
    [FieldOffset(16)]
    public VkVideoEncodeH265CtbSizeFlagsKHR CompatibleCtbSizes;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkVideoFormatH265QuantizationMapPropertiesKHR"/> struct.
    /// </summary>
    public unsafe VkVideoFormatH265QuantizationMapPropertiesKHR()
    {
        Next = default;
        CompatibleCtbSizes = VkVideoEncodeH265CtbSizeFlagsKHR.None;
        sType = VkStructureType.VideoFormatH265QuantizationMapPropertiesKHR;
    }
}

#pragma warning restore CA1401 // P/Invokes should not be visible

#pragma warning restore SYSLIB1054 // Use DllImport instead of LibraryImport
#pragma warning restore IDE0049 // Use language keywords instead of framework type names for type references
#pragma warning restore CA1707 // Identifiers should not contain underscores
#pragma warning restore CA2101 // Specify marshaling for P/Invoke string arguments
#pragma warning restore CA1401 // P/Invokes should not be visible
#pragma warning restore CA1008 // Enums should have zero value
#pragma warning restore CA1028 // Enum Storage should be Int32
#pragma warning restore CA1712 // Do not prefix enum values with type name

using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure describing the H.265 encode capabilities that can be supported.</summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct VkVideoEncodeH265CapabilitiesKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to a structure extending this structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>A bitmask of <see cref="VkVideoEncodeH265CapabilityFlagsKHR"/> specifying H.265 encode capabilities.</summary>
    [FieldOffset(16)]
    public VkVideoEncodeH265CapabilityFlagsKHR Flags;

    /// <summary>Maximum supported encode level.</summary>
    [FieldOffset(20)]
    public StdVideoH265LevelIdc MaxLevelIdc;


    /// <summary>
    /// Upper bound on slice segments per picture; NaluSliceSegmentEntryCount should not exceed it.
    /// </summary>
    [FieldOffset(24)]
    public int MaxSliceSegmentCount;

    /// <summary>Maximum supported tile dimensions, in luma CTBs.</summary>
    [FieldOffset(28)]
    public VkExtent2D MaxTiles;

    /// <summary>A bitmask of <see cref="VkVideoEncodeH265CtbSizeFlagsKHR"/> specifying the supported H.265 CTB sizes.</summary>
    [FieldOffset(36)]
    public VkVideoEncodeH265CtbSizeFlagsKHR CtbSizes;

    /// <summary>
    /// A bitmask  of <see cref="VkVideoEncodeH265TransformBlockSizeFlagsKHR"/> specifying the supported H.265 transform
    /// block sizes.
    /// </summary>
    [FieldOffset(40)]
    public VkVideoEncodeH265TransformBlockSizeFlagsKHR TransformBlockSizes;


    /// <summary>
    /// Largest L0 reference list the device accepts for P pictures.
    /// </summary>
    [FieldOffset(44)]
    public int MaxPPictureL0ReferenceCount;


    /// <summary>
    /// Largest L0 reference list for B pictures, reported separately from the P-picture limit.
    /// </summary>
    [FieldOffset(48)]
    public int MaxBPictureL0ReferenceCount;


    [FieldOffset(52)]
    public int MaxL1ReferenceCount;


    /// <summary>
    /// This is the H.265 counterpart of the H.264 temporal layer count.
    /// </summary>
    [FieldOffset(56)]
    public int MaxSubLayerCount;


    /// <summary>
    /// When true, the device expects sub-layers to follow a dyadic pattern.
    /// </summary>
    [FieldOffset(60)]
    public Bool32 ExpectDyadicTemporalSubLayerPattern;


    /// <summary>
    /// MinQp and MaxQp together bound every QP value passed for this codec.
    /// </summary>
    [FieldOffset(64)]
    public int MinQp;


    [FieldOffset(68)]
    public int MaxQp;


    /// <summary>
    /// When set, the device works better if the GOP remaining frame counts are supplied each
    /// picture.
    /// </summary>
    [FieldOffset(72)]
    public Bool32 PrefersGopRemainingFrames;


    /// <summary>
    /// When set, the remaining frame counts must be supplied, not merely preferred.
    /// </summary>
    [FieldOffset(76)]
    public Bool32 RequiresGopRemainingFrames;

    /// <summary>Supported H.265 encode standard header flags.</summary>
    [FieldOffset(80)]
    public VkVideoEncodeH265StdFlagsKHR StdSyntaxFlags;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265CapabilitiesKHR"/> struct.</summary>
    public VkVideoEncodeH265CapabilitiesKHR()
    {
        // The driver fills every field on query; these values only matter if the query is never
        // made.
        Next = null;
        Flags = VkVideoEncodeH265CapabilityFlagsKHR.None;
        MaxLevelIdc = StdVideoH265LevelIdc._10;
        MaxSliceSegmentCount = 0;
        MaxTiles = default;
        CtbSizes = VkVideoEncodeH265CtbSizeFlagsKHR.None;
        TransformBlockSizes = VkVideoEncodeH265TransformBlockSizeFlagsKHR.None;
        MaxPPictureL0ReferenceCount = 0;
        MaxBPictureL0ReferenceCount = 0;
        MaxL1ReferenceCount = 0;
        MaxSubLayerCount = 0;
        ExpectDyadicTemporalSubLayerPattern = default;
        MinQp = 0;
        MaxQp = 0;
        PrefersGopRemainingFrames = default;
        RequiresGopRemainingFrames = default;
        StdSyntaxFlags = VkVideoEncodeH265StdFlagsKHR.None;
        sType = VkStructureType.VideoEncodeH265CapabilitiesKHR;
    }
}

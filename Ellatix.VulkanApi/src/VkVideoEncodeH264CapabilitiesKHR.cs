/*
 * Mirrors a 72-byte native structure field by field at fixed byte offsets, so native code can fill
 * it through a pointer with H.264 encode limits. The constructor sets every writable field to zero
 * or a default and then stamps the type tag, so a new instance is ready to be chained through
 * Next.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure describing the H.264 encode capabilities that can be supported.</summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct VkVideoEncodeH264CapabilitiesKHR
{
    /// <summary>
    /// Only the constructor writes this readonly tag, so default(VkVideoEncodeH264CapabilitiesKHR)
    /// or a zeroed buffer leaves it at zero instead of VideoEncodeH264CapabilitiesKHR.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>Encode capability flags.</summary>
    [FieldOffset(16)]
    public VkVideoEncodeH264CapabilityFlagsKHR Flags;

    /// <summary>Maximum supported encode level.</summary>
    [FieldOffset(20)]
    public StdVideoH264LevelIdc MaxLevelIdc;


    [FieldOffset(24)]
    public int MaxSliceCount;


    [FieldOffset(28)]
    public int MaxPPictureL0ReferenceCount;


    [FieldOffset(32)]
    public int MaxBPictureL0ReferenceCount;


    [FieldOffset(36)]
    public int MaxL1ReferenceCount;


    [FieldOffset(40)]
    public int MaxTemporalLayerCount;


    /// <summary>
    /// Bool32 keeps each flag four bytes wide, so offsets 44, 56 and 60 line up with the native
    /// layout.
    /// </summary>
    [FieldOffset(44)]
    public Bool32 ExpectDyadicTemporalLayerPattern;


    [FieldOffset(48)]
    public int MinQp;


    [FieldOffset(52)]
    public int MaxQp;


    [FieldOffset(56)]
    public Bool32 PrefersGopRemainingFrames;


    [FieldOffset(60)]
    public Bool32 RequiresGopRemainingFrames;

    /// <summary>Supported H.264 encode standard header flags.</summary>
    [FieldOffset(64)]
    public VkVideoEncodeH264StdFlagsKHR StdSyntaxFlags;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264CapabilitiesKHR"/> struct.</summary>
    public VkVideoEncodeH264CapabilitiesKHR()
    {
        Next = null;
        Flags = VkVideoEncodeH264CapabilityFlagsKHR.None;
        MaxLevelIdc = StdVideoH264LevelIdc._10;
        MaxSliceCount = 0;
        MaxPPictureL0ReferenceCount = 0;
        MaxBPictureL0ReferenceCount = 0;
        MaxL1ReferenceCount = 0;
        MaxTemporalLayerCount = 0;
        ExpectDyadicTemporalLayerPattern = default;
        MinQp = 0;
        MaxQp = 0;
        PrefersGopRemainingFrames = default;
        RequiresGopRemainingFrames = default;
        StdSyntaxFlags = VkVideoEncodeH264StdFlagsKHR.None;
        sType = VkStructureType.VideoEncodeH264CapabilitiesKHR;
    }
}

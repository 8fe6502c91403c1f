using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.265 information for VCL NALUs.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkVideoEncodeH265NaluSliceSegmentInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// Constant quantization parameter for this slice segment when constant QP encoding mode is used,
    /// that is when rate control is disabled.
    /// </summary>
    [FieldOffset(16)]
    public int ConstantQp;
    /// <summary>Pointer to a structure containing an H.265 slice segment header.</summary>
    [NativeTypeName("const StdVideoEncodeH265SliceSegmentHeader *")]
    [FieldOffset(24)]
    public StdVideoEncodeH265SliceSegmentHeader* StdSliceSegmentHeader;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265NaluSliceSegmentInfoKHR"/> struct.</summary>
    public VkVideoEncodeH265NaluSliceSegmentInfoKHR()
    {
        Next = null;
        // Only used when rate control is disabled; otherwise the rate controller picks the QP.
        ConstantQp = 0;
        // The header pointed to must outlive the encode command that reads it.
        StdSliceSegmentHeader = null;
        sType = VkStructureType.VideoEncodeH265NaluSliceSegmentInfoKHR;
    }
}

using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 slice header information in an NALU.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkVideoEncodeH264NaluSliceInfoKHR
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
    /// Constant quantization parameter for this slice when constant QP encoding mode is used,
    /// that is when rate control is disabled.
    /// </summary>
    [FieldOffset(16)]
    public int ConstantQp;
    /// <summary>Pointer to a structure containing an H.264 slice header.</summary>
    [NativeTypeName("const StdVideoEncodeH264SliceHeader *")]
    [FieldOffset(24)]
    public StdVideoEncodeH264SliceHeader* StdSliceHeader;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264NaluSliceInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264NaluSliceInfoKHR()
    {
        Next = null;
        // Only used when rate control is disabled; otherwise the rate controller picks the QP.
        ConstantQp = 0;
        // The header pointed to must outlive the encode command that reads it.
        StdSliceHeader = null;
        sType = VkStructureType.VideoEncodeH264NaluSliceInfoKHR;
    }
}

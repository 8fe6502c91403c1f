using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.265 picture encode information.</summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkVideoEncodeH265PictureInfoKHR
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
    /// Number of elements in NaluSliceSegmentEntries; zero together with a null pointer describes
    /// none.
    /// </summary>
    [FieldOffset(16)]
    public int NaluSliceSegmentEntryCount;
    /// <summary>Array of NALU slice structures describing how to slice the input picture.</summary>
    [NativeTypeName("const VkVideoEncodeH265NaluSliceSegmentInfoKHR *")]
    [FieldOffset(24)]
    public VkVideoEncodeH265NaluSliceSegmentInfoKHR* NaluSliceSegmentEntries;
    /// <summary>Pointer to a structure containing H.265 picture information.</summary>
    [NativeTypeName("const StdVideoEncodeH265PictureInfo *")]
    [FieldOffset(32)]
    public StdVideoEncodeH265PictureInfo* StdPictureInfo;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265PictureInfoKHR"/> struct.</summary>
    public VkVideoEncodeH265PictureInfoKHR()
    {
        Next = null;
        NaluSliceSegmentEntryCount = 0;
        NaluSliceSegmentEntries = null;
        StdPictureInfo = null;
        sType = VkStructureType.VideoEncodeH265PictureInfoKHR;
    }
}

using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 picture encode information.</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkVideoEncodeH264PictureInfoKHR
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
    /// Number of elements in NaluSliceEntries; a zero count with a null pointer describes no
    /// slices.
    /// </summary>
    [FieldOffset(16)]
    public int NaluSliceEntryCount;
    /// <summary>Array of NALU slice structures describing how to slice the input picture.</summary>
    [NativeTypeName("const VkVideoEncodeH264NaluSliceInfoKHR *")]
    [FieldOffset(24)]
    public VkVideoEncodeH264NaluSliceInfoKHR* NaluSliceEntries;
    /// <summary>Pointer to a structure containing H.264 picture information.</summary>
    [NativeTypeName("const StdVideoEncodeH264PictureInfo *")]
    [FieldOffset(32)]
    public StdVideoEncodeH264PictureInfo* StdPictureInfo;

    /// <summary>Specifies if explicit prefix NALUs should be generated for each picture NALU.</summary>
    [FieldOffset(40)]
    public Bool32 GeneratePrefixNalu;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264PictureInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264PictureInfoKHR()
    {
        Next = null;
        NaluSliceEntryCount = 0;
        // Must hold at least NaluSliceEntryCount entries and stay alive while the driver reads it.
        NaluSliceEntries = null;
        StdPictureInfo = null;
        GeneratePrefixNalu = default;
        sType = VkStructureType.VideoEncodeH264PictureInfoKHR;
    }
}

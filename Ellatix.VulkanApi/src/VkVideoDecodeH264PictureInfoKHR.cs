using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing H.264 picture decode parameters
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 5)]
public struct VkVideoDecodeH264PictureInfoKHR
{
    /// <summary>
    /// SliceCount takes the low half of slot 3, followed by padding, and SliceOffsets follows in
    /// slot 4.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std H.264 picture info structure, which follows the picture parameters defined in the
    /// H.264 standard picture decoding process and its semantics exactly.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoDecodeH264PictureInfo* StdPictureInfo;

    /// <summary>
    /// The number of slices contained in the bitstream buffer aggregated from pSliceOffsets and bufferRange fields of the
    /// semantics of structure.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public int SliceCount;

    /// <summary>
    /// A pointer to an array of byte offsets, each byte offset pointing to the beginning of a slice header start code,
    /// relative to the bufferOffset parameter of VkVideoDecodeInfoKHR.
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public unsafe int* SliceOffsets;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH264PictureInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH264PictureInfoKHR()
    {
        // SliceCount starts at zero and SliceOffsets starts as null, which together describe no
        // slices. Each must stay consistent with the other.
        Next = default;
        StdPictureInfo = default;
        SliceCount = default;
        SliceOffsets = default;
        sType = VkStructureType.VideoDecodeH264PictureInfoKHR;
    }
}

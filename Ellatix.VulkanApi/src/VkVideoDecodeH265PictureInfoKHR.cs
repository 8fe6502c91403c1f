using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.265 picture decode parameters.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 5)]
public struct VkVideoDecodeH265PictureInfoKHR
{
    /// <summary>
    /// SliceSegmentCount takes the low half of slot 3, followed by padding, and the
    /// SliceSegmentOffsets pointer sits in slot 4, for 40 bytes in total.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std H.265 picture info structure, which follows the picture parameters defined
    /// in the H.265 standard picture decoding process and its semantics exactly.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoDecodeH265PictureInfo* StdPictureInfo;

    /// <summary>
    /// The number of slice segments contained in the bitstream buffer aggregated from the pSliceSegmentOffsets and
    /// bufferRange fields of the semantics.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public int SliceSegmentCount;

    /// <summary>
    /// A pointer to an array of byte offsets, each byte offset pointing to the beginning of a slice segment header start code,
    /// relative to the bufferOffset parameter of VkVideoDecodeInfoKHR
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public unsafe int* SliceSegmentOffsets;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH265PictureInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH265PictureInfoKHR()
    {
        // SliceSegmentCount starts at zero and the offsets pointer starts as null, which together
        // describe no slice segments.
        Next = default;
        StdPictureInfo = default;
        SliceSegmentCount = default;
        SliceSegmentOffsets = default;
        sType = VkStructureType.VideoDecodeH265PictureInfoKHR;
    }
}

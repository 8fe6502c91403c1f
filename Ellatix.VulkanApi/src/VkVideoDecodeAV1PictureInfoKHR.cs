using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing AV1 picture decode parameters
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 10)]
public struct VkVideoDecodeAV1PictureInfoKHR
{
    /// <summary>
    /// ReferenceNameSlotIndices covers 7 ints from offset 24, which is 28 bytes and ends at 52.
    /// FrameHeaderOffset sits at 52 and ends at 56, which is exactly where TileCount starts. If the
    /// array length changes, both offsets must be moved.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std AV1 picture info structure, which follows the picture parameters defined in the
    /// AV1 Picture Decoding Process and its semantics exactly.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoDecodeAV1PictureInfo* StdPictureInfo;

    /// <summary>
    /// An array of seven 32-bit signed integers, as defined in the AV1 picture
    /// decoding process for interpreting the semantics of the ref_frame_idx AV1 code element.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe fixed int ReferenceNameSlotIndices[7];

    /// <summary>
    /// The byte offset to be added to the offset value specified in pSliceOffsets to locate the AV1 bitstream frame header.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong) + 4 * 7)] public int FrameHeaderOffset;

    /// <summary>
    /// Indicates the number of tiles in the current frame.
    /// </summary>
    [FieldOffset(7 * sizeof(ulong))] public int TileCount;

    /// <summary>
    /// A pointer to an array of tileCount integers containing byte offsets for each tile.
    /// These byte offsets are relative to the frameHeaderOffset field.
    /// </summary>
    [FieldOffset(8 * sizeof(ulong))] public unsafe int* TileOffsets;

    /// <summary>
    /// A pointer to an array of <see cref="TileCount"/> integers containing the size of each tile in bytes.
    /// </summary>
    [FieldOffset(9 * sizeof(ulong))] public unsafe int* TileSizes;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeAV1PictureInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeAV1PictureInfoKHR()
    {
        // ReferenceNameSlotIndices is not assigned here, which compiles because fixed buffers are
        // exempt from definite assignment. Its contents come from whatever zero-initialisation the
        // struct received.
        Next = default;
        StdPictureInfo = default;
        FrameHeaderOffset = default;
        TileCount = default;
        TileOffsets = default;
        TileSizes = default;
        sType = VkStructureType.VideoDecodeAV1PictureInfoKHR;
    }
}

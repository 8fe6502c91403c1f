/*
 * Per-picture VP9 decode parameters: a standard picture info pointer, reference slot indices, and
 * byte offsets of header and tile data in the bitstream.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoDecodeVP9PictureInfoKHR
{
    public VkVideoDecodeVP9PictureInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoDecodeVP9PictureInfoKHR;
    public void* Next;
    public StdVideoDecodeVP9PictureInfo* StdPictureInfo;
    /// <summary>
    /// Three indices stored inline, one per VP9 reference name.
    /// </summary>
    public int3 ReferenceNameSlotIndices;
    public int UncompressedHeaderOffset;
    public int CompressedHeaderOffset;
    public int TilesOffset;
}

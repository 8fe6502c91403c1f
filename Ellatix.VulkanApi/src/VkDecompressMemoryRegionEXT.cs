/*
 * Fixed 32-byte plain element giving the source and destination device addresses and the
 * compressed and decompressed byte counts of one region.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkDecompressMemoryRegionEXT {
    [FieldOffset(0)] public VkDeviceAddress SrcAddress;
    [FieldOffset(8)] public VkDeviceAddress DstAddress;
    [FieldOffset(16)] public ByteSize64 CompressedSize;
    [FieldOffset(24)] public ByteSize64 DecompressedSize;

    public VkDecompressMemoryRegionEXT() { }
}

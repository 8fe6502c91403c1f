/*
 * Fixed 40-byte region element whose first 32 bytes match VkDecompressMemoryRegionEXT, followed by
 * a method field.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkDecompressMemoryRegionNV {
    [FieldOffset(0)] public VkDeviceAddress SrcAddress;
    [FieldOffset(8)] public VkDeviceAddress DstAddress;
    [FieldOffset(16)] public ByteSize64 CompressedSize;
    [FieldOffset(24)] public ByteSize64 DecompressedSize;
    /// <summary>
    /// Each region carries its own method here; the EXT form sets it once in
    /// VkDecompressMemoryInfoEXT.
    /// </summary>
    [FieldOffset(32)] public VkMemoryDecompressionMethodFlagsEXT DecompressionMethod = VkMemoryDecompressionMethodFlagsEXT.None;

    public VkDecompressMemoryRegionNV() { }
}

/*
 * Fixed 40-byte chain struct requesting decompression of RegionCount memory regions with one
 * method.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDecompressMemoryInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DecompressMemoryInfoEXT;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Occupies bytes 16–23, so the flags are 8 bytes wide; RegionCount follows at 24, with padding
    /// before Regions at 32.
    /// </summary>
    [FieldOffset(16)] public VkMemoryDecompressionMethodFlagsEXT DecompressionMethod = VkMemoryDecompressionMethodFlagsEXT.None;
    [FieldOffset(24)] public int RegionCount;
    [FieldOffset(32)] public VkDecompressMemoryRegionEXT* Regions;

    public VkDecompressMemoryInfoEXT() { }
}

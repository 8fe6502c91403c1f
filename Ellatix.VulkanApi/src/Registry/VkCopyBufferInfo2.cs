/*
 * Native 48-byte buffer-to-buffer copy description with a region count and a pointer to the region
 * array.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkCopyBufferInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkBuffer SrcBuffer;
    [FieldOffset(24)] public VkBuffer DstBuffer;
    [FieldOffset(32)] public int RegionCount;
    /// <summary>
    /// Must address at least RegionCount entries. Bytes 36 to 39 before it are padding.
    /// </summary>
    [FieldOffset(40)] public unsafe VkBufferCopy2* Regions;

    public VkCopyBufferInfo2()
    {
        sType = VkStructureType.CopyBufferInfo2;
    }
}

/*
 * Native 56-byte description for copying from an image in a given layout into a buffer over a
 * region array.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkCopyImageToBufferInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImage SrcImage;
    [FieldOffset(24)] public VkImageLayout SrcImageLayout;
    [FieldOffset(32)] public VkBuffer DstBuffer;
    /// <summary>
    /// Bytes 44 to 47 are padding after this count so that Regions aligns at 48.
    /// </summary>
    [FieldOffset(40)] public int RegionCount;
    [FieldOffset(48)] public unsafe VkBufferImageCopy2* Regions;

    public VkCopyImageToBufferInfo2()
    {
        sType = VkStructureType.CopyImageToBufferInfo2;
    }
}

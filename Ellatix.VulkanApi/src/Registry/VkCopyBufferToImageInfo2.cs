/*
 * Native 48-byte description for copying from a buffer into an image in a given layout, over
 * RegionCount regions.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkCopyBufferToImageInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkBuffer SrcBuffer;
    [FieldOffset(24)] public VkImage DstImage;
    [FieldOffset(32)] public VkImageLayout DstImageLayout;
    [FieldOffset(36)] public int RegionCount;
    /// <summary>
    /// Points to an external array of RegionCount entries that this struct does not own. Keep the
    /// array alive until the call returns.
    /// </summary>
    [FieldOffset(40)] public unsafe VkBufferImageCopy2* Regions;

    public VkCopyBufferToImageInfo2()
    {
        sType = VkStructureType.CopyBufferToImageInfo2;
    }
}

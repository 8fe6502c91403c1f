/*
 * Native 48-byte description for copying from an image to host memory, with flags, a source layout
 * and a region array.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkCopyImageToMemoryInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkHostImageCopyFlags Flags;
    [FieldOffset(24)] public VkImage SrcImage;
    [FieldOffset(32)] public VkImageLayout SrcImageLayout;
    [FieldOffset(36)] public int RegionCount;
    /// <summary>
    /// Points to RegionCount regions held outside the struct, which must outlive the call.
    /// </summary>
    [FieldOffset(40)] public unsafe VkImageToMemoryCopy* Regions;

    public VkCopyImageToMemoryInfo()
    {
        sType = VkStructureType.CopyImageToMemoryInfo;
    }
}

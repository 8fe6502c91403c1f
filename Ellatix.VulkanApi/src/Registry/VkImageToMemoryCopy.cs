/*
 * Describes one copy from an image region into host memory at HostPointer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkImageToMemoryCopy
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe void* HostPointer;
    /// <summary>
    /// Row length and image height are counted in texels. A value of zero means that dimension of
    /// the memory is tightly packed to ImageExtent.
    /// </summary>
    [FieldOffset(24)] public int MemoryRowLength;
    [FieldOffset(28)] public int MemoryImageHeight;
    [FieldOffset(32)] public VkImageSubresourceLayers ImageSubresource;
    [FieldOffset(48)] public VkOffset3D ImageOffset;
    /// <summary>
    /// ImageExtent ends at 60 + 12 = 72, which is exactly the declared size.
    /// </summary>
    [FieldOffset(60)] public VkExtent3D ImageExtent;

    public VkImageToMemoryCopy()
    {
        sType = VkStructureType.ImageToMemoryCopy;
    }
}

/*
 * Names the image whose sparse memory requirements are queried. It uses the Vulkan header layout
 * of sType, padding and Next, followed by the 8-byte image handle at offset 16.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkImageSparseMemoryRequirementsInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImage Image;

    public VkImageSparseMemoryRequirementsInfo2()
    {
        sType = VkStructureType.ImageSparseMemoryRequirementsInfo2;
    }
}

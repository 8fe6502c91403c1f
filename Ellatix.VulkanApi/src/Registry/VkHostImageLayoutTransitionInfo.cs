/*
 * Describes a host-side layout change of an image: the header, the image handle at 16, the old and
 * new layouts at 24 and 28, and the 24-byte subresource range filling 32 to 55.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkHostImageLayoutTransitionInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImage Image;
    [FieldOffset(24)] public VkImageLayout OldLayout;
    [FieldOffset(28)] public VkImageLayout NewLayout;
    [FieldOffset(32)] public VkImageSubresourceRange SubresourceRange;

    public VkHostImageLayoutTransitionInfo()
    {
        sType = VkStructureType.HostImageLayoutTransitionInfo;
    }
}

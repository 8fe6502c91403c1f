/*
 * Describes one framebuffer attachment by create flags, usage flags, width, height and layer count
 * at offsets 16 through 32. A ViewFormatCount and a VkFormat array pointer at 40 follow.
 * VkFramebufferAttachmentsCreateInfo points to arrays of these, so each element needs new to carry
 * its tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFramebufferAttachmentImageInfo
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkFramebufferAttachmentImageInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkImageCreateFlags Flags = default;

    [FieldOffset(20)]
    public VkImageUsageFlags Usage = default;

    [FieldOffset(24)]
    public int Width = default;

    [FieldOffset(28)]
    public int Height = default;

    [FieldOffset(32)]
    public int LayerCount = default;

    [FieldOffset(36)]
    public int ViewFormatCount = default;

    [FieldOffset(40)]
    public unsafe VkFormat* ViewFormats;

    public unsafe VkFramebufferAttachmentImageInfo()
    {
        Next = default;
        Flags = default;
        Usage = default;
        Width = default;
        Height = default;
        LayerCount = default;
        ViewFormatCount = default;
        ViewFormats = default;
        sType = VkStructureType.FramebufferAttachmentImageInfo;
    }
}

/*
 * Gathers framebuffer creation input: flags and a render pass handle, then AttachmentCount paired
 * with a VkImageView array pointer at 40. Width, height and layer count follow at 48, 52 and 56,
 * padded to 64. The struct stores only the array's address, and the constructor writes the
 * FramebufferCreateInfo tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFramebufferCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkFramebufferCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFramebufferCreateFlags Flags = default;

    [FieldOffset(24)]
    public VkRenderPass RenderPass = default;

    [FieldOffset(32)]
    public int AttachmentCount = default;

    [FieldOffset(40)]
    public unsafe VkImageView* Attachments;

    [FieldOffset(48)]
    public int Width = default;

    [FieldOffset(52)]
    public int Height = default;

    [FieldOffset(56)]
    public int Layers = default;

    public unsafe VkFramebufferCreateInfo()
    {
        Next = default;
        Flags = default;
        RenderPass = default;
        AttachmentCount = default;
        Attachments = default;
        Width = default;
        Height = default;
        Layers = default;
        sType = VkStructureType.FramebufferCreateInfo;
    }
}

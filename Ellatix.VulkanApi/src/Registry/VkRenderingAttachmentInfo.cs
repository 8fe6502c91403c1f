/*
 * A 72-byte native description of one dynamic rendering attachment. It holds the view and layout
 * to render into, an optional resolve target and mode, load and store operations, and a clear
 * value.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkRenderingAttachmentInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageView ImageView;
    [FieldOffset(24)] public VkImageLayout ImageLayout;
    [FieldOffset(28)] public VkResolveModeFlags ResolveMode;
    [FieldOffset(32)] public VkImageView ResolveImageView;
    [FieldOffset(40)] public VkImageLayout ResolveImageLayout;
    [FieldOffset(44)] public VkAttachmentLoadOp LoadOp;
    [FieldOffset(48)] public VkAttachmentStoreOp StoreOp;
    /// <summary>
    /// The clear value starts at byte 52, right after the 4-byte store op at 48.
    /// </summary>
    [FieldOffset(52)] public VkClearValue ClearValue;

    public VkRenderingAttachmentInfo()
    {
        sType = VkStructureType.RenderingAttachmentInfo;
    }
}

/*
 * An untagged 72-byte subpass description. Input, color and preserve attachments are counted
 * arrays, and resolve and depth-stencil are plain references.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkSubpassDescription
{
    [FieldOffset(0)] public VkSubpassDescriptionFlags Flags;
    [FieldOffset(4)] public VkPipelineBindPoint PipelineBindPoint;
    [FieldOffset(8)] public int InputAttachmentCount;
    [FieldOffset(16)] public unsafe VkAttachmentReference* InputAttachments;
    [FieldOffset(24)] public int ColorAttachmentCount;
    [FieldOffset(32)] public unsafe VkAttachmentReference* ColorAttachments;
    /// <summary>
    /// Has no count of its own; when set, it is read as ColorAttachmentCount entries alongside
    /// ColorAttachments.
    /// </summary>
    [FieldOffset(40)] public unsafe VkAttachmentReference* ResolveAttachments;
    /// <summary>
    /// Points to at most one reference.
    /// </summary>
    [FieldOffset(48)] public unsafe VkAttachmentReference* DepthStencilAttachment;
    [FieldOffset(56)] public int PreserveAttachmentCount;
    [FieldOffset(64)] public unsafe int* PreserveAttachments;
}

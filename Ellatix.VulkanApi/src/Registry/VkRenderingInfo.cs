/*
 * The top-level dynamic rendering description, 72 bytes. It holds flags, a render area, a layer
 * count, a view mask, a counted array of color attachments, and optional single depth and stencil
 * attachments.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkRenderingInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkRenderingFlags Flags;
    /// <summary>
    /// RenderArea fills bytes 20 to 35, so LayerCount follows at 36.
    /// </summary>
    [FieldOffset(20)] public VkRect2D RenderArea;
    [FieldOffset(36)] public int LayerCount;
    [FieldOffset(40)] public int ViewMask;
    [FieldOffset(44)] public int ColorAttachmentCount;
    [FieldOffset(48)] public unsafe VkRenderingAttachmentInfo* ColorAttachments;
    [FieldOffset(56)] public unsafe VkRenderingAttachmentInfo* DepthAttachment;
    [FieldOffset(64)] public unsafe VkRenderingAttachmentInfo* StencilAttachment;

    public VkRenderingInfo()
    {
        sType = VkStructureType.RenderingInfo;
    }
}

/*
 * Describes the attachment formats of a dynamic rendering area: a view mask, a counted array of
 * color formats, and single depth and stencil formats, in 40 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkRenderingAreaInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int ViewMask;
    [FieldOffset(20)] public int ColorAttachmentCount;
    /// <summary>
    /// Points to ColorAttachmentCount VkFormat values.
    /// </summary>
    [FieldOffset(24)] public unsafe VkFormat* ColorAttachmentFormats;
    [FieldOffset(32)] public VkFormat DepthAttachmentFormat;
    [FieldOffset(36)] public VkFormat StencilAttachmentFormat;

    public VkRenderingAreaInfo()
    {
        sType = VkStructureType.RenderingAreaInfo;
    }
}

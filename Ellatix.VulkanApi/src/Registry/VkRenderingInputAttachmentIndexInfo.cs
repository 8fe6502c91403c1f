/*
 * Gives input attachment indices for color, depth and stencil attachments. The color indices are a
 * counted array, while depth and stencil each use a pointer to one int.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkRenderingInputAttachmentIndexInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int ColorAttachmentCount;
    [FieldOffset(24)] public unsafe int* ColorAttachmentInputIndices;
    /// <summary>
    /// A single index reached by pointer, not paired with a count.
    /// </summary>
    [FieldOffset(32)] public unsafe int* DepthInputAttachmentIndex;
    [FieldOffset(40)] public unsafe int* StencilInputAttachmentIndex;

    public VkRenderingInputAttachmentIndexInfo()
    {
        sType = VkStructureType.RenderingInputAttachmentIndexInfo;
    }
}

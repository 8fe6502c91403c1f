using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline render pass</summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPipelineRenderingCreateInfo
{
    /// <summary>
    /// The tag at offset 0 is the only way the native side knows which record a Next pointer leads
    /// to, so it must match this layout of 40 bytes.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the view mask for rendering, controlling which of the multiple views the pipeline can render content to</summary>
    [FieldOffset(16)] public int ViewMask;

    /// <summary>the number of color attachments</summary>
    [FieldOffset(20)] public int ColorAttachmentCount;

    /// <summary>an array of color attachment formats for each color attachment</summary>
    [FieldOffset(24)] public unsafe VkFormat* ColorAttachmentFormats;

    /// <summary>the format of the depth attachment</summary>
    [FieldOffset(32)] public VkFormat DepthAttachmentFormat;

    /// <summary>the format of the stencil attachment</summary>
    [FieldOffset(36)] public VkFormat StencilAttachmentFormat;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineRenderingCreateInfo" /> struct.</summary>
    public unsafe VkPipelineRenderingCreateInfo()
    {
        Next = default(void*);
        ViewMask = default(int);
        ColorAttachmentCount = default(int);
        // A null format array goes with a color attachment count of zero; if the count is raised,
        // the array must hold at least that many formats and must outlive the call that reads it.
        ColorAttachmentFormats = default(VkFormat*);
        DepthAttachmentFormat = default(VkFormat);
        StencilAttachmentFormat = default(VkFormat);
        sType = VkStructureType.PipelineRenderingCreateInfo;
    }
}

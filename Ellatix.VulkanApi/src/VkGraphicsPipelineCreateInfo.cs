/*
 * Gathers graphics pipeline creation parameters in a 144-byte native layout, with shader stages as
 * a count and pointer, each fixed-function state as its own pointer to a create-info struct, then
 * the layout, render pass and base pipeline.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying parameters of a newly created graphics pipeline.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
public unsafe struct VkGraphicsPipelineCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkPipelineCreateFlags Flags;
    /// <summary>
    /// StageCount fills the 4 bytes after Flags, so Stages starts 8-byte aligned at 24.
    /// </summary>
    [FieldOffset(20)] public int StageCount;
    [FieldOffset(24)] public VkPipelineShaderStageCreateInfo* Stages;
    [FieldOffset(32)] public VkPipelineVertexInputStateCreateInfo* VertexInputState;
    [FieldOffset(40)] public VkPipelineInputAssemblyStateCreateInfo* InputAssemblyState;
    [FieldOffset(48)] public VkPipelineTessellationStateCreateInfo* TessellationState;
    [FieldOffset(56)] public VkPipelineViewportStateCreateInfo* ViewportState;
    [FieldOffset(64)] public VkPipelineRasterizationStateCreateInfo* RasterizationState;
    [FieldOffset(72)] public VkPipelineMultisampleStateCreateInfo* MultisampleState;
    [FieldOffset(80)] public VkPipelineDepthStencilStateCreateInfo* DepthStencilState;
    [FieldOffset(88)] public VkPipelineColorBlendStateCreateInfo* ColorBlendState;
    [FieldOffset(96)] public VkPipelineDynamicStateCreateInfo* DynamicState;
    [FieldOffset(104)] public VkPipelineLayout Layout;
    [FieldOffset(112)] public VkRenderPass RenderPass;
    /// <summary>
    /// Offsets 124 to 127 pad Subpass so the 8-byte BasePipelineHandle lands at 128, and
    /// BasePipelineIndex at 136 leaves 4 trailing bytes to reach 144.
    /// </summary>
    [FieldOffset(120)] public int Subpass;
    [FieldOffset(128)] public VkPipeline BasePipelineHandle;
    [FieldOffset(136)] public int BasePipelineIndex;

    public VkGraphicsPipelineCreateInfo()
    {
        sType = VkStructureType.GraphicsPipelineCreateInfo;
    }
}

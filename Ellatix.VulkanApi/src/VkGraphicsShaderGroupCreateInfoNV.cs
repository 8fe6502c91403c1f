using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying parameters of a newly created graphics pipeline.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkGraphicsShaderGroupCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// StageCount gives how many entries Stages points to; padding after it aligns the pointer at
    /// 24.
    /// </summary>
    [FieldOffset(16)] public int StageCount;
    [FieldOffset(24)] public VkPipelineShaderStageCreateInfo* Stages;
    [FieldOffset(32)] public VkPipelineVertexInputStateCreateInfo* VertexInputState;
    [FieldOffset(40)] public VkPipelineTessellationStateCreateInfo* TessellationState;

    public VkGraphicsShaderGroupCreateInfoNV()
    {
        sType = VkStructureType.GraphicsShaderGroupCreateInfoNV;
    }
}

using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying multiple shader groups of the newly created graphics
/// pipeline.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkGraphicsPipelineShaderGroupsCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Each count is followed by 4 bytes of padding so its array pointer stays 8-byte aligned.
    /// </summary>
    [FieldOffset(16)] public int GroupCount;
    [FieldOffset(24)] public VkGraphicsShaderGroupCreateInfoNV* Groups;
    [FieldOffset(32)] public int PipelineCount;
    [FieldOffset(40)] public VkPipeline* Pipelines;

    public VkGraphicsPipelineShaderGroupsCreateInfoNV()
    {
        sType = VkStructureType.GraphicsPipelineShaderGroupsCreateInfoNV;
    }
}

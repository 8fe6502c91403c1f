/*
 * A pointer-sized union: both fields sit at offset 0 in an 8-byte struct, so it holds one pointer
 * to either the pipeline info or the shader info.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkIndirectExecutionSetInfoEXT
{
    public unsafe VkIndirectExecutionSetInfoEXT()
    {
        // Trivial fields.
        this.PipelineInfo = default;
        this.ShaderInfo = default;
    }

    [FieldOffset(0)]
    public unsafe VkIndirectExecutionSetPipelineInfoEXT* PipelineInfo;

    /// <summary>
    /// This shares storage with PipelineInfo, so writing one pointer replaces the other. The caller
    /// must know which kind was stored.
    /// </summary>
    [FieldOffset(0)]
    public unsafe VkIndirectExecutionSetShaderInfoEXT* ShaderInfo;
}

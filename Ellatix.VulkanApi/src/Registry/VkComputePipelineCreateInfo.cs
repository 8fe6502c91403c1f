/*
 * Native 96-byte compute pipeline description. It embeds one shader stage record by value, plus
 * the layout and base-pipeline fields.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 96)]
public partial struct VkComputePipelineCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineCreateFlags Flags;
    /// <summary>
    /// Embedded by value across bytes 24 to 71, so its own layout must be exactly 48 bytes for the
    /// later offsets to hold.
    /// </summary>
    [FieldOffset(24)] public VkPipelineShaderStageCreateInfo Stage;
    [FieldOffset(72)] public VkPipelineLayout Layout;
    [FieldOffset(80)] public VkPipeline BasePipelineHandle;
    [FieldOffset(88)] public int BasePipelineIndex;

    public VkComputePipelineCreateInfo()
    {
        sType = VkStructureType.ComputePipelineCreateInfo;
    }
}

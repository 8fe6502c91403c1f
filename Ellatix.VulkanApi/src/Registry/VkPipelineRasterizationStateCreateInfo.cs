/*
 * Rasterization state of a graphics pipeline: clamp and discard switches, polygon fill, culling
 * and winding, depth bias, and line width, all as 4-byte fields packed from 16 to 60.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkPipelineRasterizationStateCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineRasterizationStateCreateFlags Flags;
    [FieldOffset(20)] public Bool32 DepthClampEnable;
    [FieldOffset(24)] public Bool32 RasterizerDiscardEnable;
    [FieldOffset(28)] public VkPolygonMode PolygonMode;
    [FieldOffset(32)] public VkCullModeFlags CullMode;
    [FieldOffset(36)] public VkFrontFace FrontFace;
    [FieldOffset(40)] public Bool32 DepthBiasEnable;
    /// <summary>
    /// The three depth bias factors apply only when DepthBiasEnable is true.
    /// </summary>
    [FieldOffset(44)] public float DepthBiasConstantFactor;
    [FieldOffset(48)] public float DepthBiasClamp;
    [FieldOffset(52)] public float DepthBiasSlopeFactor;
    /// <summary>
    /// LineWidth ends at 60, and the size of 64 pads for the Next pointer's 8-byte alignment.
    /// </summary>
    [FieldOffset(56)] public float LineWidth;

    public VkPipelineRasterizationStateCreateInfo()
    {
        sType = VkStructureType.PipelineRasterizationStateCreateInfo;
    }
}

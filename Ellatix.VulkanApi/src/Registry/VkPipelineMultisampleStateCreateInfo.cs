/*
 * Multisample state of a graphics pipeline: the sample count, per-sample shading with its minimum
 * fraction, an optional sample mask, and the alpha-to-coverage and alpha-to-one switches.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkPipelineMultisampleStateCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineMultisampleStateCreateFlags Flags;
    [FieldOffset(20)] public VkSampleCountFlags RasterizationSamples;
    [FieldOffset(24)] public Bool32 SampleShadingEnable;
    [FieldOffset(28)] public float MinSampleShading;
    /// <summary>
    /// If SampleMask is null, Vulkan treats every sample as enabled. Otherwise it reads one mask
    /// word for each 32 samples.
    /// </summary>
    [FieldOffset(32)] public unsafe VkSampleMask* SampleMask;
    [FieldOffset(40)] public Bool32 AlphaToCoverageEnable;
    [FieldOffset(44)] public Bool32 AlphaToOneEnable;

    public VkPipelineMultisampleStateCreateInfo()
    {
        sType = VkStructureType.PipelineMultisampleStateCreateInfo;
    }
}

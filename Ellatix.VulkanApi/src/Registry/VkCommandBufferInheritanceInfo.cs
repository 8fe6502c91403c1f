/*
 * Native 56-byte inheritance state: render pass, subpass, framebuffer and query settings. The
 * constructor sets its structure type.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkCommandBufferInheritanceInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkRenderPass RenderPass;
    [FieldOffset(24)] public int Subpass;
    [FieldOffset(32)] public VkFramebuffer Framebuffer;
    /// <summary>
    /// Bool32 takes four bytes, so the two query fields after it start at 44 and 48.
    /// </summary>
    [FieldOffset(40)] public Bool32 OcclusionQueryEnable;
    [FieldOffset(44)] public VkQueryControlFlags QueryFlags;
    /// <summary>
    /// The last field ends at 52, and bytes 52 to 55 are trailing padding that brings the size to
    /// 56.
    /// </summary>
    [FieldOffset(48)] public VkQueryPipelineStatisticFlags PipelineStatistics;

    public VkCommandBufferInheritanceInfo()
    {
        sType = VkStructureType.CommandBufferInheritanceInfo;
    }
}

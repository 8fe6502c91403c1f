/*
 * Fixed-function depth and stencil state for a graphics pipeline: depth test, write and compare,
 * an optional bounds test between MinDepthBounds and MaxDepthBounds, and separate stencil state
 * for front and back faces.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 104)]
public partial struct VkPipelineDepthStencilStateCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineDepthStencilStateCreateFlags Flags;
    [FieldOffset(20)] public Bool32 DepthTestEnable;
    [FieldOffset(24)] public Bool32 DepthWriteEnable;
    [FieldOffset(28)] public VkCompareOp DepthCompareOp;
    [FieldOffset(32)] public Bool32 DepthBoundsTestEnable;
    [FieldOffset(36)] public Bool32 StencilTestEnable;
    /// <summary>
    /// Each stencil state takes 28 bytes, so Front spans 40 to 67 and Back spans 68 to 95 with no
    /// gap.
    /// </summary>
    [FieldOffset(40)] public VkStencilOpState Front;
    [FieldOffset(68)] public VkStencilOpState Back;
    [FieldOffset(96)] public float MinDepthBounds;
    [FieldOffset(100)] public float MaxDepthBounds;

    public VkPipelineDepthStencilStateCreateInfo()
    {
        sType = VkStructureType.PipelineDepthStencilStateCreateInfo;
    }
}

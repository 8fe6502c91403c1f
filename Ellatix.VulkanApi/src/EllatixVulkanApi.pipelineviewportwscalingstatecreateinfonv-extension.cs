using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline viewport W scaling state</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineViewportWScalingStateCreateInfoNV
{
    /// <summary>
    /// The tag is readonly and only new() sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>specifies whether <c>viewportWScalings</c> are used to scale the primitives in clip space prior to perspective divide and viewport transformation</summary>
    [FieldOffset(16)] public Bool32 ViewportWScalingEnable;

    /// <summary>the number of viewports used by the pipeline, and the number of viewport W scalings in the pipeline viewport state</summary>
    [FieldOffset(20)] public int ViewportCount;

    /// <summary>an array of <c>VkViewportWScalingNV</c> structures describing the viewport W scales that will be applied to primitives sent to the corresponding viewport index</summary>
    [FieldOffset(24)] public unsafe VkViewportWScalingNV* ViewportWScalings;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportWScalingStateCreateInfoNV" /> struct.</summary>
    public unsafe VkPipelineViewportWScalingStateCreateInfoNV()
    {
        Next = default(void*);
        ViewportWScalingEnable = default(Bool32);
        // ViewportWScalings holds one scale per viewport, ViewportCount entries in all; the enable
        // flag is zeroed too, so scaling is off until it is set.
        ViewportCount = default(int);
        ViewportWScalings = default(VkViewportWScalingNV*);
        sType = VkStructureType.PipelineViewportWScalingStateCreateInfoNV;
    }
}

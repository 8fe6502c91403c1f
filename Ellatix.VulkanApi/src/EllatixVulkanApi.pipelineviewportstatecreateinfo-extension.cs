using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline viewport state</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPipelineViewportStateCreateInfo
{
    /// <summary>
    /// Readonly tag set only by the constructor, so a default(...) record has tag zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>reserved for future use</summary>
    [FieldOffset(16)] public VkFlags Flags;

    /// <summary>the number of viewports used by the pipeline, and the number of viewport state defined in this structure</summary>
    [FieldOffset(20)] public int ViewportCount;

    /// <summary>Null or a pointer to an array of <c>viewportCount</c> <c>VkViewport</c> structures defining the viewport transforms</summary>
    [FieldOffset(24)] public unsafe VkViewport* Viewports;

    /// <summary>the number of scissors used by the pipeline, and the number of <c>VkRect2D</c> structures</summary>
    [FieldOffset(32)] public int ScissorCount;

    /// <summary>Null or a pointer to an array of <c>scissorCount</c> <c>VkRect2D</c> structures defining the rectangular bounds of the scissor for the corresponding viewport</summary>
    [FieldOffset(40)] public unsafe VkRect2D* Scissors;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportStateCreateInfo" /> struct.</summary>
    public unsafe VkPipelineViewportStateCreateInfo()
    {
        Next = default(void*);
        Flags = default(VkFlags);
        // ViewportCount and ScissorCount each state the length of their array, so two viewports
        // need two VkViewport entries. Both pointers may stay null, and when set they must outlive
        // the pipeline call.
        ViewportCount = default(int);
        Viewports = default(VkViewport*);
        ScissorCount = default(int);
        Scissors = default(VkRect2D*);
        sType = VkStructureType.PipelineViewportStateCreateInfo;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline fragment viewport exclusive scissor state</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineViewportExclusiveScissorStateCreateInfoNV
{
    /// <summary>
    /// Readonly tag; the count at offset 16 is followed by padding so the pointer sits at offset
    /// 24.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the number of exclusive scissors used by the pipeline, and the number of exclusive scissor rectangles to use for exclusive scissor operations</summary>
    [FieldOffset(16)] public int ExclusiveScissorCount;

    /// <summary>an array of <c>VkRect2D</c> structures</summary>
    [FieldOffset(24)] public unsafe VkRect2D* ExclusiveScissors;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportExclusiveScissorStateCreateInfoNV" /> struct.</summary>
    public unsafe VkPipelineViewportExclusiveScissorStateCreateInfoNV()
    {
        Next = default(void*);
        // ExclusiveScissors must hold ExclusiveScissorCount rectangles; zero pairs with the null
        // pointer.
        ExclusiveScissorCount = default(int);
        ExclusiveScissors = default(VkRect2D*);
        sType = VkStructureType.PipelineViewportExclusiveScissorStateCreateInfoNV;
    }
}

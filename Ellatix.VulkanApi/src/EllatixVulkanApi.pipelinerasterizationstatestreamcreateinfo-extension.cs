using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline rasterization state</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPipelineRasterizationStateStreamCreateInfoEXT
{
    /// <summary>
    /// sType is readonly and set only by the constructor, so a record made with default(...) or a
    /// zeroed buffer keeps tag zero instead of its own type; build it with new() so the tag is
    /// filled in. Offset 8 for Next leaves four bytes of padding after the tag.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>reserved for future use</summary>
    [FieldOffset(16)] public VkFlags Flags;

    /// <summary>the vertex stream to output primitives and associated attributes to the rasterizer</summary>
    [FieldOffset(20)] public int RasterizationStream;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineRasterizationStateStreamCreateInfoEXT" /> struct.</summary>
    public unsafe VkPipelineRasterizationStateStreamCreateInfoEXT()
    {
        Next = default(void*);
        Flags = default(VkFlags);
        RasterizationStream = default(int);
        // The tag is written last, after every public field has been zeroed; the explicit Size of
        // 24 must stay equal to the native record or the fields after it will be read at the wrong
        // offsets.
        sType = VkStructureType.PipelineRasterizationStateStreamCreateInfoEXT;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline tessellation state</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPipelineTessellationStateCreateInfo
{
    /// <summary>
    /// Readonly tag set only by the constructor, so create this record with new().
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>reserved for future use</summary>
    [FieldOffset(16)] public VkFlags Flags;

    /// <summary>the number of control points per patch</summary>
    [FieldOffset(20)] public int PatchControlPoints;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineTessellationStateCreateInfo" /> struct.</summary>
    public unsafe VkPipelineTessellationStateCreateInfo()
    {
        Next = default(void*);
        Flags = default(VkFlags);
        // PatchControlPoints starts at zero and must be set to the number of control points per
        // patch before use.
        PatchControlPoints = default(int);
        sType = VkStructureType.PipelineTessellationStateCreateInfo;
    }
}

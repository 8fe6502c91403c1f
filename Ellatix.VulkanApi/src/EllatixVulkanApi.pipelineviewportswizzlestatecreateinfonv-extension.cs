using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline viewport swizzle state</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineViewportSwizzleStateCreateInfoNV
{
    /// <summary>
    /// Readonly tag set only by the constructor, so create this record with new().
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>reserved for future use</summary>
    [FieldOffset(16)] public VkFlags Flags;

    /// <summary>the number of viewport swizzles used by the pipeline, and the number of viewport swizzles in the pipeline viewport swizzle state</summary>
    [FieldOffset(20)] public int ViewportCount;

    /// <summary>an array of <c>VkViewportSwizzleNV</c> structures describing the swizzles that will be applied to primitives sent to the corresponding viewport index</summary>
    [FieldOffset(24)] public unsafe VkViewportSwizzleNV* ViewportSwizzles;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportSwizzleStateCreateInfoNV" /> struct.</summary>
    public unsafe VkPipelineViewportSwizzleStateCreateInfoNV()
    {
        Next = default(void*);
        Flags = default(VkFlags);
        // ViewportSwizzles must hold ViewportCount entries, one per viewport index; zero pairs
        // with the null pointer.
        ViewportCount = default(int);
        ViewportSwizzles = default(VkViewportSwizzleNV*);
        sType = VkStructureType.PipelineViewportSwizzleStateCreateInfoNV;
    }
}

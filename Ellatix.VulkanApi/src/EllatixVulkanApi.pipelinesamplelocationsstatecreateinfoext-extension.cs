using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline sample locations state</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPipelineSampleLocationsStateCreateInfoEXT
{
    /// <summary>
    /// Readonly tag; a record from default(...) carries tag zero instead of its own, so build it
    /// with new().
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>controls whether custom sample locations are used</summary>
    [FieldOffset(16)] public Bool32 SampleLocationsEnable;

    /// <summary>parameters of non-default sample locations</summary>
    [FieldOffset(24)] public VkSampleLocationsInfoEXT SampleLocationsInfo;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineSampleLocationsStateCreateInfoEXT" /> struct.</summary>
    public unsafe VkPipelineSampleLocationsStateCreateInfoEXT()
    {
        Next = default(void*);
        SampleLocationsEnable = default(Bool32);
        // SampleLocationsInfo is held inline at offset 24, not through a pointer, so it is built
        // here with new() to carry that record's own tag.
        SampleLocationsInfo = new VkSampleLocationsInfoEXT();
        sType = VkStructureType.PipelineSampleLocationsStateCreateInfoEXT;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline representative fragment test state</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPipelineRepresentativeFragmentTestStateCreateInfoNV
{
    /// <summary>
    /// Readonly tag, set only in the constructor; a default(...) instance keeps tag zero, so create
    /// it with new().
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>controls whether the representative fragment test is enabled</summary>
    [FieldOffset(16)] public Bool32 RepresentativeFragmentTestEnable;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineRepresentativeFragmentTestStateCreateInfoNV" /> struct.</summary>
    public unsafe VkPipelineRepresentativeFragmentTestStateCreateInfoNV()
    {
        Next = default(void*);
        RepresentativeFragmentTestEnable = default(Bool32);
        // The enable flag is a 32-bit Bool32 at offset 16, so zeroing it leaves the test off until
        // it is set.
        sType = VkStructureType.PipelineRepresentativeFragmentTestStateCreateInfoNV;
    }
}

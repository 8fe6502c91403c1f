using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created viewport coarse sample order state</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineViewportCoarseSampleOrderStateCreateInfoNV
{
    /// <summary>
    /// Readonly tag set only by the constructor, so a default(...) record has tag zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the type of sample ordering</summary>
    [FieldOffset(16)] public VkCoarseSampleOrderTypeNV SampleOrderType;

    /// <summary>the number of sets of sample coordinates in <c>pCustomSampleOrders</c></summary>
    [FieldOffset(20)] public int CustomSampleOrderCount;

    /// <summary>an array of <c>VkCoarseSampleOrderCustomNV</c> structures defining sets of sample coordinates at each pixel</summary>
    [FieldOffset(24)] public unsafe VkCoarseSampleOrderCustomNV* CustomSampleOrders;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportCoarseSampleOrderStateCreateInfoNV" /> struct.</summary>
    public unsafe VkPipelineViewportCoarseSampleOrderStateCreateInfoNV()
    {
        Next = default(void*);
        SampleOrderType = default(VkCoarseSampleOrderTypeNV);
        // CustomSampleOrderCount gives the number of entries in CustomSampleOrders; zero pairs
        // with the null array.
        CustomSampleOrderCount = default(int);
        CustomSampleOrders = default(VkCoarseSampleOrderCustomNV*);
        sType = VkStructureType.PipelineViewportCoarseSampleOrderStateCreateInfoNV;
    }
}

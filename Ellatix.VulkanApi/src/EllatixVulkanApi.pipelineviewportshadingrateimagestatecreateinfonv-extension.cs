using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline viewport shading rate image state</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineViewportShadingRateImageStateCreateInfoNV
{
    /// <summary>
    /// The tag is readonly and only the constructor fills it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>specifies whether shading rate image is enabled for the pipeline</summary>
    [FieldOffset(16)] public Bool32 ShadingRateImageEnable;

    /// <summary>specifies the number of viewports used by the pipeline, and the number of shading rate palette state defined in this structure</summary>
    [FieldOffset(20)] public int ViewportCount;

    /// <summary>an array of <c>VkShadingRatePaletteNV</c> structures defining the palettes for each viewport</summary>
    [FieldOffset(24)] public unsafe VkShadingRatePaletteNV* ShadingRatePalettes;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportShadingRateImageStateCreateInfoNV" /> struct.</summary>
    public unsafe VkPipelineViewportShadingRateImageStateCreateInfoNV()
    {
        Next = default(void*);
        ShadingRateImageEnable = default(Bool32);
        // ViewportCount gives the number of palettes in ShadingRatePalettes, one per viewport;
        // zero pairs with a null array.
        ViewportCount = default(int);
        ShadingRatePalettes = default(VkShadingRatePaletteNV*);
        sType = VkStructureType.PipelineViewportShadingRateImageStateCreateInfoNV;
    }
}

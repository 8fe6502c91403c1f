/*
 * A 64-byte description of a Y'CbCr conversion: source format, color model and range, component
 * swizzle, chroma sample positions, chroma filter, and whether explicit reconstruction is forced.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkSamplerYCbCrConversionCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkFormat Format;
    [FieldOffset(20)] public VkSamplerYcbcrModelConversion YcbcrModel;
    [FieldOffset(24)] public VkSamplerYcbcrRange YcbcrRange;
    /// <summary>
    /// The component mapping takes bytes 28 to 43, so the chroma offsets start at 44.
    /// </summary>
    [FieldOffset(28)] public VkComponentMapping Components;
    [FieldOffset(44)] public VkChromaLocation XChromaOffset;
    [FieldOffset(48)] public VkChromaLocation YChromaOffset;
    [FieldOffset(52)] public VkFilter ChromaFilter;
    [FieldOffset(56)] public Bool32 ForceExplicitReconstruction;

    public VkSamplerYCbCrConversionCreateInfo()
    {
        sType = VkStructureType.SamplerYCbCrConversionCreateInfo;
    }
}

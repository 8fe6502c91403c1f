/*
 * An extension record that picks the cubic filter weight set for an image blit; a single enum at
 * offset 16 in 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkBlitImageCubicWeightsInfoQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkCubicFilterWeightsQCOM CubicWeights;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBlitImageCubicWeightsInfoQCOM()
    {
        Next = default(void*);
        // Catmull-Rom weights are set explicitly as the default.
        CubicWeights = VkCubicFilterWeightsQCOM.CatmullRomQCOM;
        sType = VkStructureType.BlitImageCubicWeightsInfoQCOM;
    }
}

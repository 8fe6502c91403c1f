/*
 * Fixed 24-byte chain struct choosing how depth bias is represented and whether it must be applied
 * exactly.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDepthBiasRepresentationInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DepthBiasRepresentationInfoEXT;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// The initializer picks the least-representable-value format, but only when the struct is
    /// built with new.
    /// </summary>
    [FieldOffset(16)] public VkDepthBiasRepresentationEXT DepthBiasRepresentation = VkDepthBiasRepresentationEXT.LeastRepresentableValueFormatEXT;
    [FieldOffset(20)] public Bool32 DepthBiasExact;

    public VkDepthBiasRepresentationInfoEXT() { }
}

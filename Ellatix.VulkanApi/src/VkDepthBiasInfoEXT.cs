/*
 * Fixed 32-byte chain struct holding the constant, clamp and slope depth-bias factors as three
 * consecutive floats.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDepthBiasInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DepthBiasInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public float DepthBiasConstantFactor;
    [FieldOffset(20)] public float DepthBiasClamp;
    /// <summary>
    /// Ends at byte 28; bytes 28–31 pad the struct to 32.
    /// </summary>
    [FieldOffset(24)] public float DepthBiasSlopeFactor;

    public VkDepthBiasInfoEXT() { }
}

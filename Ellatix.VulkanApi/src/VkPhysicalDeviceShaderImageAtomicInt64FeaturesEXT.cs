/*
 * Two native flags for 64-bit integer atomics on images, one for regular images and one for sparse
 * images.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// A 16-byte header plus two 4-byte flags gives the declared 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderImageAtomicInt64FeaturesEXT
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderImageInt64Atomics;
    [field: FieldOffset(20)] public Bool32 SparseImageInt64Atomics;

    public unsafe VkPhysicalDeviceShaderImageAtomicInt64FeaturesEXT()
    {
        Next = default;
        ShaderImageInt64Atomics = default;
        SparseImageInt64Atomics = default;
        sType = VkStructureType.PhysicalDeviceShaderImageAtomicInt64FeaturesEXT;
    }
}

/*
 * Three native Fma flags, one for each float width of 16, 32 and 64 bits, placed behind the tag
 * and chain pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The fields take 16 + 3 × 4 = 28 bytes, rounded up to 32, a multiple of 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderFmaFeaturesKHR
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderFmaFloat16;
    [field: FieldOffset(20)] public Bool32 ShaderFmaFloat32;
    [field: FieldOffset(24)] public Bool32 ShaderFmaFloat64;

    public unsafe VkPhysicalDeviceShaderFmaFeaturesKHR()
    {
        Next = default;
        ShaderFmaFloat16 = default;
        ShaderFmaFloat32 = default;
        ShaderFmaFloat64 = default;
        sType = VkStructureType.PhysicalDeviceShaderFmaFeaturesKHR;
    }
}

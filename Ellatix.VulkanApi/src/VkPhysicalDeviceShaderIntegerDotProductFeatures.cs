/*
 * One-flag native record for integer dot product support, tagged in its constructor.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Sixteen header bytes plus the flag's four, padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderIntegerDotProductFeatures
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderIntegerDotProduct;

    public unsafe VkPhysicalDeviceShaderIntegerDotProductFeatures()
    {
        Next = default;
        ShaderIntegerDotProduct = default;
        sType = VkStructureType.PhysicalDeviceShaderIntegerDotProductFeatures;
    }
}

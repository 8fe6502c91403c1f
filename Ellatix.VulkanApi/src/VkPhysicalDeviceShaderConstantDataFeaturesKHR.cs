/*
 * Native layout with one constant-data flag; the constructor writes the identifying tag.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The one 4-byte flag ends at 20; size 24 keeps the record a multiple of 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderConstantDataFeaturesKHR
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderConstantData;

    public unsafe VkPhysicalDeviceShaderConstantDataFeaturesKHR()
    {
        Next = default;
        ShaderConstantData = default;
        sType = VkStructureType.PhysicalDeviceShaderConstantDataFeaturesKHR;
    }
}

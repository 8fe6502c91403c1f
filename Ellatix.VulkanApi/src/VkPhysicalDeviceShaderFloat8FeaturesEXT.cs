/*
 * Two native flags for float8 support, one plain and one for cooperative matrices, placed after
 * the header.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Two 4-byte flags starting at 16 end at 24, which matches the declared size without padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderFloat8FeaturesEXT
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderFloat8;
    [field: FieldOffset(20)] public Bool32 ShaderFloat8CooperativeMatrix;

    public unsafe VkPhysicalDeviceShaderFloat8FeaturesEXT()
    {
        Next = default;
        ShaderFloat8 = default;
        ShaderFloat8CooperativeMatrix = default;
        sType = VkStructureType.PhysicalDeviceShaderFloat8FeaturesEXT;
    }
}

/*
 * Two native flags for float16 and int8 shader support, placed behind the tag and chain pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The flags at 16 and 20 end exactly at the declared 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderFloat16Int8Features
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderFloat16;
    [field: FieldOffset(20)] public Bool32 ShaderInt8;

    public unsafe VkPhysicalDeviceShaderFloat16Int8Features()
    {
        Next = default;
        ShaderFloat16 = default;
        ShaderInt8 = default;
        sType = VkStructureType.PhysicalDeviceShaderFloat16Int8Features;
    }
}

/*
 * Native layout for three bfloat16 capability flags, placed behind the type tag and the chain
 * pointer at offset 8.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The three flags run from 16 to 28; size 32 rounds that up to a multiple of 8, the pointer's
/// width.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderBfloat16FeaturesKHR
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderBFloat16Type;
    [field: FieldOffset(20)] public Bool32 ShaderBFloat16DotProduct;
    [field: FieldOffset(24)] public Bool32 ShaderBFloat16CooperativeMatrix;

    public unsafe VkPhysicalDeviceShaderBfloat16FeaturesKHR()
    {
        Next = default;
        ShaderBFloat16Type = default;
        ShaderBFloat16DotProduct = default;
        ShaderBFloat16CooperativeMatrix = default;
        sType = VkStructureType.PhysicalDeviceShaderBfloat16FeaturesKHR;
    }
}

/*
 * Mirrors the native ray tracing shader group description at fixed byte offsets, 40 bytes in all.
 * The constructor stamps the structure type tag, and four 32-bit shader indices fill bytes 20 to
 * 35.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkRayTracingShaderGroupCreateInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkRayTracingShaderGroupTypeKHR Type;
    [FieldOffset(20)] public int GeneralShader;
    [FieldOffset(24)] public int ClosestHitShader;
    [FieldOffset(28)] public int AnyHitShader;
    [FieldOffset(32)] public int IntersectionShader;

    public VkRayTracingShaderGroupCreateInfoNV()
    {
        sType = VkStructureType.RayTracingShaderGroupCreateInfoNV;
    }
}

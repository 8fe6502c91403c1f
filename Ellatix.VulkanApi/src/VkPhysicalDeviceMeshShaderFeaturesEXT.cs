using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing mesh shader features that can be supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMeshShaderFeaturesEXT">VkPhysicalDeviceMeshShaderFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe partial struct VkPhysicalDeviceMeshShaderFeaturesEXT
{
    /// <summary>
    /// Readonly tag at offset 0 that lets the driver identify this entry in a chain; only the
    /// constructor sets it.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public Bool32 TaskShader;

    [field: FieldOffset(20)] public Bool32 MeshShader;

    [field: FieldOffset(24)] public Bool32 MultiviewMeshShader;

    [field: FieldOffset(28)] public Bool32 PrimitiveFragmentShadingRateMeshShader;

    /// <summary>
    /// Five 4-byte flags end at offset 36, and padding up to the 8-byte alignment gives the Size of
    /// 40.
    /// </summary>
    [field: FieldOffset(32)] public Bool32 MeshShaderQueries;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMeshShaderFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMeshShaderFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMeshShaderFeaturesEXT()
    {
        Next = null;
        TaskShader = default;
        MeshShader = default;
        MultiviewMeshShader = default;
        PrimitiveFragmentShadingRateMeshShader = default;
        MeshShaderQueries = default;
        // The tag is set so the struct can be chained directly after construction; default
        // construction would skip it.
        sType = VkStructureType.PhysicalDeviceMeshShaderFeaturesEXT;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing mesh shader features that can be supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMeshShaderFeaturesNV">VkPhysicalDeviceMeshShaderFeaturesNV</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMeshShaderFeaturesNV
{
    /// <summary>
    /// Readonly tag, written only by the constructor, that identifies this structure.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public Bool32 TaskShader;

    /// <summary>
    /// Two flags fill offsets 16 to 24 exactly, so there is no tail padding.
    /// </summary>
    [field: FieldOffset(20)] public Bool32 MeshShader;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMeshShaderFeaturesNV"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMeshShaderFeaturesNV"/>.
    /// </summary>
    public VkPhysicalDeviceMeshShaderFeaturesNV()
    {
        Next = null;
        TaskShader = default;
        MeshShader = default;
        // A struct made with default leaves this tag at zero.
        sType = VkStructureType.PhysicalDeviceMeshShaderFeaturesNV;
    }
}

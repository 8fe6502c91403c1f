using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing multiview features that can be supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultiviewFeatures">VkPhysicalDeviceMultiviewFeatures</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkPhysicalDeviceMultiviewFeatures
{
    /// <summary>
    /// Readonly tag, set only by the constructor.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public Bool32 Multiview;

    [field: FieldOffset(20)] public Bool32 MultiviewGeometryShader;

    /// <summary>
    /// Three flags end at 28, and padding to the 8-byte alignment gives Size 32.
    /// </summary>
    [field: FieldOffset(24)] public Bool32 MultiviewTessellationShader;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultiviewFeatures"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultiviewFeatures"/>.
    /// </summary>
    public VkPhysicalDeviceMultiviewFeatures()
    {
        Next = null;
        Multiview = default;
        MultiviewGeometryShader = default;
        MultiviewTessellationShader = default;
        // Default construction would leave this tag at zero, so the struct would not be
        // recognised.
        sType = VkStructureType.PhysicalDeviceMultiviewFeatures;
    }
}

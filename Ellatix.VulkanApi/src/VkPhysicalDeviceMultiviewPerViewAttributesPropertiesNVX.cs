using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing multiview per-view attribute properties supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultiviewPerViewAttributesPropertiesNVX">VkPhysicalDeviceMultiviewPerViewAttributesPropertiesNVX</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultiviewPerViewAttributesPropertiesNVX
{
    /// <summary>
    /// Readonly tag at offset 0; only the constructor sets it, and the driver identifies the
    /// structure by it.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// A single flag padded to the 24-byte Size.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 PerViewPositionAllComponents;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultiviewPerViewAttributesPropertiesNVX"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultiviewPerViewAttributesPropertiesNVX"/>.
    /// </summary>
    public VkPhysicalDeviceMultiviewPerViewAttributesPropertiesNVX()
    {
        Next = null;
        PerViewPositionAllComponents = default;
        // A default-constructed instance has a zero tag and would not be recognised in a chain.
        sType = VkStructureType.PhysicalDeviceMultiviewPerViewAttributesPropertiesNVX;
    }
}

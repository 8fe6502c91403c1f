using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing the maintenance9 features that can be supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMaintenance9FeaturesKHR">VkPhysicalDeviceMaintenance9FeaturesKHR</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMaintenance9FeaturesKHR
{
    /// <summary>
    /// Readonly tag at offset 0, written only by the constructor; the driver identifies chained
    /// structures by it.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// 16 bytes of header plus a 4-byte Bool32 is padded to the 8-byte alignment of the pointer,
    /// which gives Size 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 Maintenance9;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMaintenance9FeaturesKHR"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMaintenance9FeaturesKHR"/>.
    /// </summary>
    public VkPhysicalDeviceMaintenance9FeaturesKHR()
    {
        Next = null;
        Maintenance9 = default;
        // A struct built with default skips this line and has a zero tag.
        sType = VkStructureType.PhysicalDeviceMaintenance9FeaturesKHR;
    }
}

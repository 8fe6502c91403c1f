using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Feature description for VK_KHR_maintenance8<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMaintenance8FeaturesKHR">VkPhysicalDeviceMaintenance8FeaturesKHR</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMaintenance8FeaturesKHR
{
    /// <summary>
    /// Readonly tag at offset 0, set only by the constructor, that lets the driver recognise this
    /// link of a query chain.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// A single Bool32 at offset 16 is followed by 4 bytes of padding, so 16 + 4 rounds up to the
    /// declared Size of 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 Maintenance8;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMaintenance8FeaturesKHR"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMaintenance8FeaturesKHR"/>.
    /// </summary>
    public VkPhysicalDeviceMaintenance8FeaturesKHR()
    {
        Next = null;
        Maintenance8 = default;
        // Using default instead of this constructor leaves the type tag at zero.
        sType = VkStructureType.PhysicalDeviceMaintenance8FeaturesKHR;
    }
}

/*
 * Mirrors the Vulkan maintenance7 properties record byte for byte, so a pointer to it can be
 * linked into a pNext chain and filled in by a properties query. The explicit offsets and the
 * 48-byte size fix the layout no matter how the runtime would otherwise arrange fields.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Properties of VK_KHR_maintenance7<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMaintenance7PropertiesKHR">VkPhysicalDeviceMaintenance7PropertiesKHR</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe partial struct VkPhysicalDeviceMaintenance7PropertiesKHR
{
    /// <summary>
    /// Internal and readonly, so only the constructor assigns it; a value made with default skips
    /// the constructor and keeps a zero tag here.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// Placed at offset 8, leaving bytes 4 to 7 as padding after the 4-byte tag; null ends the
    /// extension chain.
    /// </summary>
    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public Bool32 RobustFragmentShadingRateAttachmentAccess;

    [field: FieldOffset(20)] public Bool32 SeparateDepthStencilAttachmentAccess;

    /// <summary>
    /// The six counts sit at 4-byte steps from 24, so the last one ends exactly at the declared
    /// size: 44 + 4 = 48.
    /// </summary>
    [field: FieldOffset(24)] public int MaxDescriptorSetTotalUniformBuffersDynamic;

    [field: FieldOffset(28)] public int MaxDescriptorSetTotalStorageBuffersDynamic;

    [field: FieldOffset(32)] public int MaxDescriptorSetTotalBuffersDynamic;

    [field: FieldOffset(36)] public int MaxDescriptorSetUpdateAfterBindTotalUniformBuffersDynamic;

    [field: FieldOffset(40)] public int MaxDescriptorSetUpdateAfterBindTotalStorageBuffersDynamic;

    [field: FieldOffset(44)] public int MaxDescriptorSetUpdateAfterBindTotalBuffersDynamic;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMaintenance7PropertiesKHR"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMaintenance7PropertiesKHR"/>.
    /// </summary>
    public VkPhysicalDeviceMaintenance7PropertiesKHR()
    {
        // Every output field starts at zero or false; a properties query writes into them, so
        // values read without one carry no device information.
        Next = null;
        RobustFragmentShadingRateAttachmentAccess = default;
        SeparateDepthStencilAttachmentAccess = default;
        MaxDescriptorSetTotalUniformBuffersDynamic = 0;
        MaxDescriptorSetTotalStorageBuffersDynamic = 0;
        MaxDescriptorSetTotalBuffersDynamic = 0;
        MaxDescriptorSetUpdateAfterBindTotalUniformBuffersDynamic = 0;
        MaxDescriptorSetUpdateAfterBindTotalStorageBuffersDynamic = 0;
        MaxDescriptorSetUpdateAfterBindTotalBuffersDynamic = 0;
        sType = VkStructureType.PhysicalDeviceMaintenance7PropertiesKHR;
    }
}

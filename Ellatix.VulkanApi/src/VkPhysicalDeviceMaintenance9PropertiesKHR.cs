using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing maintenance9 properties supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMaintenance9PropertiesKHR">VkPhysicalDeviceMaintenance9PropertiesKHR</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMaintenance9PropertiesKHR
{
    /// <summary>
    /// Readonly type tag, set only here in the constructor, that identifies this structure within a
    /// query chain.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public Bool32 Image2DViewOf3DSparse;

    /// <summary>
    /// The enum fills offsets 20 to 24 directly after the Bool32, so there is no tail padding and
    /// the Size is 24.
    /// </summary>
    [field: FieldOffset(20)] public VkDefaultVertexAttributeValueKHR DefaultVertexAttributeValue;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMaintenance9PropertiesKHR"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMaintenance9PropertiesKHR"/>.
    /// </summary>
    public VkPhysicalDeviceMaintenance9PropertiesKHR()
    {
        Next = null;
        Image2DViewOf3DSparse = default;
        // Starts from the ZeroZeroZeroZeroKHR member rather than from a bare zero, until the
        // driver overwrites it.
        DefaultVertexAttributeValue = VkDefaultVertexAttributeValueKHR.ZeroZeroZeroZeroKHR;
        sType = VkStructureType.PhysicalDeviceMaintenance9PropertiesKHR;
    }
}

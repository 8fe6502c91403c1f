using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing multisampled render to swapchain features<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultisampledRenderToSwapchainFeaturesEXT">VkPhysicalDeviceMultisampledRenderToSwapchainFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultisampledRenderToSwapchainFeaturesEXT
{
    /// <summary>
    /// Readonly tag at offset 0 that identifies this entry in a chain; set only in the constructor.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// One flag, padded so the Size is 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MultisampledRenderToSwapchain;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultisampledRenderToSwapchainFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultisampledRenderToSwapchainFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMultisampledRenderToSwapchainFeaturesEXT()
    {
        Next = null;
        MultisampledRenderToSwapchain = default;
        // A struct made with default has a zero tag instead.
        sType = VkStructureType.PhysicalDeviceMultisampledRenderToSwapchainFeaturesEXT;
    }
}

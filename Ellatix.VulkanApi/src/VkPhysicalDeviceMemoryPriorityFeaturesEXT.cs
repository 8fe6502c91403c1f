using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying support for memory priority<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMemoryPriorityFeaturesEXT">VkPhysicalDeviceMemoryPriorityFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMemoryPriorityFeaturesEXT
{
    /// <summary>
    /// Readonly tag at offset 0, written only in the constructor.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// A single flag followed by padding to the 8-byte alignment, for a Size of 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MemoryPriority;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMemoryPriorityFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMemoryPriorityFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMemoryPriorityFeaturesEXT()
    {
        Next = null;
        MemoryPriority = default;
        // Skipped when the struct is made with default, which leaves the tag at zero.
        sType = VkStructureType.PhysicalDeviceMemoryPriorityFeaturesEXT;
    }
}

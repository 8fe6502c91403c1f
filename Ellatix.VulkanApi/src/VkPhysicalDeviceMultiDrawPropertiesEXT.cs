using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing multi-draw limits of an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultiDrawPropertiesEXT">VkPhysicalDeviceMultiDrawPropertiesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultiDrawPropertiesEXT
{
    /// <summary>
    /// Readonly tag at offset 0; only the constructor writes it.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// A single 4-byte limit, padded to 24 bytes for the 8-byte alignment.
    /// </summary>
    [field: FieldOffset(16)] public int MaxMultiDrawCount;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultiDrawPropertiesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultiDrawPropertiesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMultiDrawPropertiesEXT()
    {
        Next = null;
        MaxMultiDrawCount = 0;
        // A default-constructed instance skips this line and has a zero tag.
        sType = VkStructureType.PhysicalDeviceMultiDrawPropertiesEXT;
    }
}

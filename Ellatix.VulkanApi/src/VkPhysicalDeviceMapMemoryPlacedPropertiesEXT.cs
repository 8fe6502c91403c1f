using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing memory placed mapping properties that can be supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMapMemoryPlacedPropertiesEXT">VkPhysicalDeviceMapMemoryPlacedPropertiesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMapMemoryPlacedPropertiesEXT
{
    /// <summary>
    /// Readonly tag at offset 0, fixed by the constructor, used by the driver to recognise this
    /// entry in a chain.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// A 64-bit byte count sits at offset 16 and fills the struct up to its Size of 24.
    /// </summary>
    [field: FieldOffset(16)] public ByteSize64 MinPlacedMemoryMapAlignment;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMapMemoryPlacedPropertiesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMapMemoryPlacedPropertiesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMapMemoryPlacedPropertiesEXT()
    {
        Next = null;
        MinPlacedMemoryMapAlignment = default;
        // A struct made with default instead of this constructor has no valid tag.
        sType = VkStructureType.PhysicalDeviceMapMemoryPlacedPropertiesEXT;
    }
}

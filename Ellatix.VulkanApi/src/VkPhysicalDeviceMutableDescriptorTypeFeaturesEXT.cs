using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure indicating support for VkMutableDescriptorTypeList descriptor types in a particular VkDescriptorSetLayout<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMutableDescriptorTypeFeaturesEXT">VkPhysicalDeviceMutableDescriptorTypeFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMutableDescriptorTypeFeaturesEXT
{
    /// <summary>
    /// Readonly tag at offset 0, fixed by the constructor so the driver can identify this entry.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// One flag padded up to the 24-byte Size.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MutableDescriptorType;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMutableDescriptorTypeFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMutableDescriptorTypeFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMutableDescriptorTypeFeaturesEXT()
    {
        Next = null;
        MutableDescriptorType = default;
        // Default construction skips this line and leaves the tag at zero.
        sType = VkStructureType.PhysicalDeviceMutableDescriptorTypeFeaturesEXT;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing support for additional multi-draw features of an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultiDrawFeaturesEXT">VkPhysicalDeviceMultiDrawFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultiDrawFeaturesEXT
{
    /// <summary>
    /// Readonly tag at offset 0, set only by the constructor.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// One Bool32 plus padding makes up the 24-byte Size.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MultiDraw;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultiDrawFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultiDrawFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMultiDrawFeaturesEXT()
    {
        Next = null;
        MultiDraw = default;
        // Without this constructor the tag is zero and the struct is not recognised in a chain.
        sType = VkStructureType.PhysicalDeviceMultiDrawFeaturesEXT;
    }
}

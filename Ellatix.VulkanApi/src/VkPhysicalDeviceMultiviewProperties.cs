using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing multiview properties supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultiviewProperties">VkPhysicalDeviceMultiviewProperties</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultiviewProperties
{
    /// <summary>
    /// Readonly tag that identifies the structure; only the constructor sets it.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public int MaxMultiviewViewCount;

    /// <summary>
    /// Two 4-byte limits fill offsets 16 to 24 exactly, with no padding.
    /// </summary>
    [field: FieldOffset(20)] public int MaxMultiviewInstanceIndex;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultiviewProperties"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultiviewProperties"/>.
    /// </summary>
    public VkPhysicalDeviceMultiviewProperties()
    {
        Next = null;
        MaxMultiviewViewCount = 0;
        MaxMultiviewInstanceIndex = 0;
        // A struct made with default has a zero tag and would not be recognised.
        sType = VkStructureType.PhysicalDeviceMultiviewProperties;
    }
}

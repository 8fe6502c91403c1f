using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing memory placed mapping features that can be supported by an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMapMemoryPlacedFeaturesEXT">VkPhysicalDeviceMapMemoryPlacedFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkPhysicalDeviceMapMemoryPlacedFeaturesEXT
{
    /// <summary>
    /// Readonly tag at offset 0; only the constructor can set it.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public Bool32 MemoryMapPlaced;

    [field: FieldOffset(20)] public Bool32 MemoryMapRangePlaced;

    /// <summary>
    /// Three 4-byte flags end at offset 28, and padding to 8-byte alignment gives the Size of 32.
    /// </summary>
    [field: FieldOffset(24)] public Bool32 MemoryUnmapReserve;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMapMemoryPlacedFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMapMemoryPlacedFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMapMemoryPlacedFeaturesEXT()
    {
        Next = null;
        MemoryMapPlaced = default;
        MemoryMapRangePlaced = default;
        MemoryUnmapReserve = default;
        // The tag is written even though every other field stays zero, so the struct is ready to
        // be linked into a chain and filled.
        sType = VkStructureType.PhysicalDeviceMapMemoryPlacedFeaturesEXT;
    }
}

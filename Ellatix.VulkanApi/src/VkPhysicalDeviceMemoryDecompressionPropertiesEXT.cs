using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing memory decompression properties supported on an implementation<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMemoryDecompressionPropertiesEXT">VkPhysicalDeviceMemoryDecompressionPropertiesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkPhysicalDeviceMemoryDecompressionPropertiesEXT
{
    /// <summary>
    /// Readonly tag identifying this structure within a chain; set only by the constructor.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// The flags field takes offsets 16 to 24, which puts the next field on an 8-byte boundary.
    /// </summary>
    [field: FieldOffset(16)] public VkMemoryDecompressionMethodFlagsEXT DecompressionMethods;

    /// <summary>
    /// A pointer-sized count at offset 24 brings the struct to 32 bytes, a layout that holds only
    /// when nint is 8 bytes wide.
    /// </summary>
    [field: FieldOffset(24)] public nint MaxDecompressionIndirectCount;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMemoryDecompressionPropertiesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMemoryDecompressionPropertiesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMemoryDecompressionPropertiesEXT()
    {
        Next = null;
        DecompressionMethods = VkMemoryDecompressionMethodFlagsEXT.None;
        MaxDecompressionIndirectCount = 0;
        // A default-constructed instance would have a zero tag and would not be recognised.
        sType = VkStructureType.PhysicalDeviceMemoryDecompressionPropertiesEXT;
    }
}

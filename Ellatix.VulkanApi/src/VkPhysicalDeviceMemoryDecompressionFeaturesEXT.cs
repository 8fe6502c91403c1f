using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing feature support for memory decompression<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMemoryDecompressionFeaturesEXT">VkPhysicalDeviceMemoryDecompressionFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMemoryDecompressionFeaturesEXT
{
    /// <summary>
    /// Readonly tag at offset 0; only the constructor sets it.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// One Bool32 is padded out to the 8-byte alignment, which gives Size 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MemoryDecompression;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMemoryDecompressionFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMemoryDecompressionFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMemoryDecompressionFeaturesEXT()
    {
        Next = null;
        MemoryDecompression = default;
        // The tag must be set for the driver to recognise the struct; default construction leaves
        // it at zero.
        sType = VkStructureType.PhysicalDeviceMemoryDecompressionFeaturesEXT;
    }
}

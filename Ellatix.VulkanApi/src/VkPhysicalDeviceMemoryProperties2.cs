using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying physical device memory properties<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMemoryProperties2">VkPhysicalDeviceMemoryProperties2</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 536)]
public unsafe partial struct VkPhysicalDeviceMemoryProperties2
{
    /// <summary>
    /// Readonly tag, set only by the constructor; this structure has a type tag, while the plain
    /// memory-properties struct it wraps does not.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// The embedded 520-byte block starts at offset 16: 16 + 520 = 536, the declared Size.
    /// </summary>
    [field: FieldOffset(16)] public VkPhysicalDeviceMemoryProperties MemoryProperties;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMemoryProperties2"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMemoryProperties2"/>.
    /// </summary>
    public VkPhysicalDeviceMemoryProperties2()
    {
        Next = null;
        MemoryProperties = default;
        // A default-constructed instance keeps the tag at zero.
        sType = VkStructureType.PhysicalDeviceMemoryProperties2;
    }
}

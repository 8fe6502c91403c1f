using Ellatix.VulkanApi;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying physical device memory properties.
/// 
/// <para>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMemoryProperties">VkPhysicalDeviceMemoryProperties</a> for more details.
/// </para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 520)]
public partial struct VkPhysicalDeviceMemoryProperties
{
    /// <summary>
    /// The number of valid memory types tracked by this structure.
    /// </summary>
    [field: FieldOffset(0)] public int MemoryTypeCount;

    /// <summary>
    /// An array of [VK_MAX_MEMORY_TYPES] VkMemoryType structures describing the memory types that can be used to access memory allocated from the heaps specified by memoryHeaps.<br/>
    /// </summary>
    [field: FieldOffset(4)] public VkMemoryType_32 MemoryTypes;

    /// <summary>
    /// The number of valid memory heaps tracked by this structure.
    /// </summary>
    [field: FieldOffset(260)] public int MemoryHeapCount;

    /// <summary>
    /// An array of VK_MAX_MEMORY_HEAPS VkMemoryHeap structures describing the memory heaps from which memory can be allocated.<br/>
    /// </summary>
    [field: FieldOffset(264)] public VkMemoryHeap_16 MemoryHeaps;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMemoryProperties"/> with no memory types and no memory heaps.
    /// </summary>
    public VkPhysicalDeviceMemoryProperties()
    {
        // The counts say how many entries of the fixed arrays are valid; entries at or past a
        // count are not meaningful.
        MemoryTypeCount = 0;
        // A fixed block of 32 entries at offset 4; MemoryHeapCount at 260 shows each entry takes 8
        // bytes: 4 + 32 * 8 = 260.
        MemoryTypes = default;
        MemoryHeapCount = 0;
        // Sixteen heap entries from offset 264 to 520, so each takes 16 bytes: (520 - 264) / 16.
        MemoryHeaps = default;
    }
}

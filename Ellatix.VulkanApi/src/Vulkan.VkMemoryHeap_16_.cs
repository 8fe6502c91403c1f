/*
 * Holds 16 VkMemoryHeap values in place, indexable like a fixed-length array.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[InlineArray(16)]
public struct VkMemoryHeap_16
{
    public VkMemoryHeap Items;
}

/*
 * Fixed-size inline buffers holding 32 VkPhysicalDevice values and 16 VkQueueGlobalPriority
 * values.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[InlineArray(32)]
public struct VkPhysicalDevice_32
{
    public VkPhysicalDevice Items;
}

[InlineArray(16)]
public struct VkQueueGlobalPriority_16
{
    public VkQueueGlobalPriority Items;
}

/*
 * Fixed-layout Vulkan image robustness feature record, chained through Next and tagged by its
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageRobustnessFeatures" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImageRobustnessFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// This 4-byte flag follows the 8-byte Next pointer at 16, and the record pads to 24.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 RobustImageAccess;

    public VkPhysicalDeviceImageRobustnessFeatures() => sType = VkStructureType.PhysicalDeviceImageRobustnessFeatures;
}

/*
 * Fixed-layout Vulkan global priority query feature record, passed through a Next chain, with its
 * type tag set by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceGlobalPriorityQueryFeatures" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceGlobalPriorityQueryFeatures
{
    /// <summary>
    /// This field is readonly and internal, so a default value keeps it unset.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 GlobalPriorityQuery;

    public VkPhysicalDeviceGlobalPriorityQueryFeatures() => sType = VkStructureType.PhysicalDeviceGlobalPriorityQueryFeatures;
}

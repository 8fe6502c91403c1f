/*
 * Fixed-layout record that reports a supported image alignment mask, chained through Next and
 * tagged by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageAlignmentControlPropertiesMESA" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImageAlignmentControlPropertiesMESA
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The value is used as a bit mask, so read it with bitwise tests; a set top bit makes the int
    /// negative.
    /// </summary>
    [FieldOffset(16)]
    public int SupportedImageAlignmentMask;

    public VkPhysicalDeviceImageAlignmentControlPropertiesMESA() => sType = VkStructureType.PhysicalDeviceImageAlignmentControlPropertiesMESA;
}

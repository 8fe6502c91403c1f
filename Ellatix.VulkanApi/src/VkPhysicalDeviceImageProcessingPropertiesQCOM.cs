/*
 * Fixed-layout record of image processing limits, holding a phase count and three extents, chained
 * through Next and tagged by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageProcessingPropertiesQCOM" />
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPhysicalDeviceImageProcessingPropertiesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MaxWeightFilterPhases;

    /// <summary>
    /// This starts at 20, right after the 4-byte count; each extent is 8 bytes, so the next two sit
    /// at 28 and 36, and Size 48 pads after 44.
    /// </summary>
    [FieldOffset(20)]
    public VkExtent2D MaxWeightFilterDimension;

    [FieldOffset(28)]
    public VkExtent2D MaxBlockMatchRegion;

    [FieldOffset(36)]
    public VkExtent2D MaxBoxFilterBlockSize;

    public VkPhysicalDeviceImageProcessingPropertiesQCOM() => sType = VkStructureType.PhysicalDeviceImageProcessingPropertiesQCOM;
}

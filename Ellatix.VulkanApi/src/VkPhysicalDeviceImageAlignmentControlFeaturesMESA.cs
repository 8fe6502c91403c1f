/*
 * Fixed-layout image alignment control feature record for a Next chain, tagged by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageAlignmentControlFeaturesMESA" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImageAlignmentControlFeaturesMESA
{
    /// <summary>
    /// This field is readonly and internal; a default instance keeps the enum's zero value instead
    /// of this record's type.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 ImageAlignmentControl;

    public VkPhysicalDeviceImageAlignmentControlFeaturesMESA() => sType = VkStructureType.PhysicalDeviceImageAlignmentControlFeaturesMESA;
}

/*
 * Fixed-layout record of three image processing feature flags, chained through Next and tagged by
 * its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageProcessing3FeaturesQCOM" />
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceImageProcessing3FeaturesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 ImageGatherLinear;

    [FieldOffset(20)]
    public Bool32 ImageGatherExtendedModes;

    /// <summary>
    /// The third 4-byte flag ends at 28, and Size 32 adds 4 padding bytes so arrays of this record
    /// keep their Next pointers aligned.
    /// </summary>
    [FieldOffset(24)]
    public Bool32 BlockMatchExtendedClampToEdge;

    public VkPhysicalDeviceImageProcessing3FeaturesQCOM() => sType = VkStructureType.PhysicalDeviceImageProcessing3FeaturesQCOM;
}

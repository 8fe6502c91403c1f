/*
 * Fixed-layout record of three image processing feature flags for weighted sampling, box filtering
 * and block matching, tagged by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageProcessingFeaturesQCOM" />
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceImageProcessingFeaturesQCOM
{
    /// <summary>
    /// The constructor writes this field once; default instances and array elements keep its zero
    /// value.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 TextureSampleWeighted;

    [FieldOffset(20)]
    public Bool32 TextureBoxFilter;

    [FieldOffset(24)]
    public Bool32 TextureBlockMatch;

    public VkPhysicalDeviceImageProcessingFeaturesQCOM() => sType = VkStructureType.PhysicalDeviceImageProcessingFeaturesQCOM;
}

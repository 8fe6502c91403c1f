/*
 * Fixed-layout record of the second image processing feature flag set, chained through Next and
 * tagged by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageProcessing2FeaturesQCOM" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImageProcessing2FeaturesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// This is a 4-byte flag; the record pads from 20 to 24.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 TextureBlockMatch2;

    public VkPhysicalDeviceImageProcessing2FeaturesQCOM() => sType = VkStructureType.PhysicalDeviceImageProcessing2FeaturesQCOM;
}

/*
 * Fixed-layout record of two 2D-view-of-3D feature flags, chained through Next and tagged by its
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImage2DViewOf3DFeaturesEXT" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImage2DViewOf3DFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 Image2DViewOf3D;

    /// <summary>
    /// The second 4-byte flag ends at 24, the declared Size, so nothing pads the tail.
    /// </summary>
    [FieldOffset(20)]
    public Bool32 Sampler2DViewOf3D;

    public VkPhysicalDeviceImage2DViewOf3DFeaturesEXT() => sType = VkStructureType.PhysicalDeviceImage2DViewOf3DFeaturesEXT;
}

/*
 * Fixed-layout Vulkan frame boundary feature record that goes into a Next chain; its constructor
 * sets the type tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceFrameBoundaryFeaturesEXT" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceFrameBoundaryFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The flag ends at 20, and Size 24 pads the record to pointer alignment.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 FrameBoundary;

    public VkPhysicalDeviceFrameBoundaryFeaturesEXT() => sType = VkStructureType.PhysicalDeviceFrameBoundaryFeaturesEXT;
}

/*
 * Fixed-layout Vulkan host image copy feature record, chained through Next and tagged by its
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceHostImageCopyFeatures" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceHostImageCopyFeatures
{
    /// <summary>
    /// This stays unset for default or array-created instances, since only the constructor writes
    /// it.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 HostImageCopy;

    public VkPhysicalDeviceHostImageCopyFeatures() => sType = VkStructureType.PhysicalDeviceHostImageCopyFeatures;
}

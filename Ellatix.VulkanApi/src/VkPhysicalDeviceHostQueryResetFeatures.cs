/*
 * Fixed-layout Vulkan host query reset feature record, chained through Next, with its type tag
 * stamped by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceHostQueryResetFeatures" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceHostQueryResetFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// This flag takes only 4 bytes, and the record pads to 24 after it.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 HostQueryReset;

    public VkPhysicalDeviceHostQueryResetFeatures() => sType = VkStructureType.PhysicalDeviceHostQueryResetFeatures;
}

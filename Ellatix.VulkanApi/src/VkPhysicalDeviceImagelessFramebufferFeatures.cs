/*
 * Fixed-layout Vulkan imageless framebuffer feature record, passed through a Next chain and tagged
 * by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImagelessFramebufferFeatures" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImagelessFramebufferFeatures
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 ImagelessFramebuffer;

    /// <summary>
    /// This is not run by default or array creation, so sType is set only for instances built with
    /// new().
    /// </summary>
    public VkPhysicalDeviceImagelessFramebufferFeatures() => sType = VkStructureType.PhysicalDeviceImagelessFramebufferFeatures;
}

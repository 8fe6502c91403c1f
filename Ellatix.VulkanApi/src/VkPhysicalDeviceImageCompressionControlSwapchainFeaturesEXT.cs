/*
 * Fixed-layout record of the swapchain image compression control feature flag, chained through
 * Next and tagged by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageCompressionControlSwapchainFeaturesEXT" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImageCompressionControlSwapchainFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// Points to the next record in the chain, or is null to end the chain.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 ImageCompressionControlSwapchain;

    public VkPhysicalDeviceImageCompressionControlSwapchainFeaturesEXT() => sType = VkStructureType.PhysicalDeviceImageCompressionControlSwapchainFeaturesEXT;
}

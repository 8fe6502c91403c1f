/*
 * Fixed-layout record of two graphics pipeline library property flags, reached through a Next
 * chain and tagged by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceGraphicsPipelineLibraryPropertiesEXT" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceGraphicsPipelineLibraryPropertiesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The two 4-byte flags at 16 and 20 fill the 24-byte record with no padding.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 GraphicsPipelineLibraryFastLinking;

    [FieldOffset(20)]
    public Bool32 GraphicsPipelineLibraryIndependentInterpolationDecoration;

    public VkPhysicalDeviceGraphicsPipelineLibraryPropertiesEXT() => sType = VkStructureType.PhysicalDeviceGraphicsPipelineLibraryPropertiesEXT;
}

/*
 * Fixed-layout Vulkan graphics pipeline library feature record for a Next chain, with its type tag
 * stamped by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceGraphicsPipelineLibraryFeaturesEXT" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceGraphicsPipelineLibraryFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 GraphicsPipelineLibrary;

    /// <summary>
    /// This runs only for new(); default instances leave sType at its zero value.
    /// </summary>
    public VkPhysicalDeviceGraphicsPipelineLibraryFeaturesEXT() => sType = VkStructureType.PhysicalDeviceGraphicsPipelineLibraryFeaturesEXT;
}

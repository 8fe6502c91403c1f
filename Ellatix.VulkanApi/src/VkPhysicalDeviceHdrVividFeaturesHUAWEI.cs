/*
 * Fixed-layout HDR Vivid feature record for a Next chain, with the constructor setting its type
 * tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceHdrVividFeaturesHUAWEI" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceHdrVividFeaturesHUAWEI
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// This is a single 4-byte flag; bytes 20 to 24 are padding.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 HdrVivid;

    public VkPhysicalDeviceHdrVividFeaturesHUAWEI() => sType = VkStructureType.PhysicalDeviceHdrVividFeaturesHUAWEI;
}

/*
 * Fixed-layout image compression control feature record for a Next chain, tagged by its
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageCompressionControlFeaturesEXT" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImageCompressionControlFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// This is a 4-byte flag at 16; bytes 20 to 24 are padding up to the pointer-aligned Size.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 ImageCompressionControl;

    public VkPhysicalDeviceImageCompressionControlFeaturesEXT() => sType = VkStructureType.PhysicalDeviceImageCompressionControlFeaturesEXT;
}

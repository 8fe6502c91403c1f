/*
 * Fixed-layout record that reports one revision number from a GPA properties query, tagged by its
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceGpaProperties2AMD" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceGpaProperties2AMD
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// This field takes 4 bytes at 16, and the rest of the record up to 24 is padding.
    /// </summary>
    [FieldOffset(16)]
    public int RevisionId;

    public VkPhysicalDeviceGpaProperties2AMD() => sType = VkStructureType.PhysicalDeviceGpaProperties2AMD;
}

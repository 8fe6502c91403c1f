/*
 * Fixed-layout input record describing an image's format, type, tiling, usage and create flags for
 * a format properties query, tagged by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageFormatInfo2" />
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceImageFormatInfo2
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFormat Format;

    [FieldOffset(20)]
    public VkImageType Type;

    [FieldOffset(24)]
    public VkImageTiling Tiling;

    [FieldOffset(28)]
    public VkImageUsageFlags Usage;

    /// <summary>
    /// The five 4-byte fields run from 16 to 36, and Size 40 adds 4 bytes of tail padding.
    /// </summary>
    [FieldOffset(32)]
    public VkImageCreateFlags Flags;

    public VkPhysicalDeviceImageFormatInfo2() => sType = VkStructureType.PhysicalDeviceImageFormatInfo2;
}

/*
 * Fixed-layout host image copy properties record with two count-and-pointer pairs for source and
 * destination layouts, a 16-byte inline tiling UUID and a flag, tagged by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceHostImageCopyProperties" />
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct VkPhysicalDeviceHostImageCopyProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int CopySrcLayoutCount;

    /// <summary>
    /// The count at 16 is followed by 4 padding bytes, so this pointer is 8-byte aligned at 24; the
    /// struct holds only the array's address.
    /// </summary>
    [FieldOffset(24)]
    public unsafe VkImageLayout* CopySrcLayouts;

    [FieldOffset(32)]
    public int CopyDstLayoutCount;

    [FieldOffset(40)]
    public unsafe VkImageLayout* CopyDstLayouts;

    [FieldOffset(48)]
    public unsafe fixed byte OptimalTilingLayoutUUID[16];

    /// <summary>
    /// This field ends at 68, and Size 72 adds 4 bytes of tail padding.
    /// </summary>
    [FieldOffset(64)]
    public Bool32 IdenticalMemoryTypeRequirements;

    public VkPhysicalDeviceHostImageCopyProperties() => sType = VkStructureType.PhysicalDeviceHostImageCopyProperties;
}

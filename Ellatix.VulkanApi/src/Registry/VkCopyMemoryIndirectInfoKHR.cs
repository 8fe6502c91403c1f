/*
 * Native 56-byte description for indirect memory copies: source and destination flags, a copy
 * count and an embedded strided address range.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkCopyMemoryIndirectInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkAddressCopyFlagsKHR SrcCopyFlags;
    [FieldOffset(20)] public VkAddressCopyFlagsKHR DstCopyFlags;
    [FieldOffset(24)] public int CopyCount;
    /// <summary>
    /// Embedded by value in bytes 32 to 55, after padding at 28 to 31 that follows CopyCount.
    /// </summary>
    [FieldOffset(32)] public VkStridedDeviceAddressRangeKHR CopyAddressRange;

    public VkCopyMemoryIndirectInfoKHR()
    {
        sType = VkStructureType.CopyMemoryIndirectInfoKHR;
    }
}

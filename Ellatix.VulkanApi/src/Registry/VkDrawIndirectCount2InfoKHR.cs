/*
 * Tagged indirect draw info with a count source: the strided range at 16 and its flags at 40, then
 * four bytes of padding so the 16-byte count range starts at 48.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkDrawIndirectCount2InfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkStridedDeviceAddressRangeKHR AddressRange;
    [FieldOffset(40)] public VkAddressCommandFlagsKHR AddressFlags;
    [FieldOffset(48)] public VkDeviceAddressRangeKHR CountAddressRange;
    [FieldOffset(64)] public VkAddressCommandFlagsKHR CountAddressFlags;
    /// <summary>
    /// The count flags at 64 and this cap at 68 end exactly at 72.
    /// </summary>
    [FieldOffset(68)] public int MaxDrawCount;

    public VkDrawIndirectCount2InfoKHR()
    {
        sType = VkStructureType.DrawIndirectCount2InfoKHR;
    }
}

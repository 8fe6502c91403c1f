/*
 * Tagged indirect draw info: a 24-byte strided address range at 16, flags at 40 and a draw count
 * at 44, filling exactly 48 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkDrawIndirect2InfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkStridedDeviceAddressRangeKHR AddressRange;
    [FieldOffset(40)] public VkAddressCommandFlagsKHR AddressFlags;
    [FieldOffset(44)] public int DrawCount;

    public VkDrawIndirect2InfoKHR()
    {
        sType = VkStructureType.DrawIndirect2InfoKHR;
    }
}

/*
 * Dispatch description with the tag and Next chain pointer in the first 16 bytes, a 16-byte
 * address range at 16, and flags at 32, padded from 36 to 40.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkDispatchIndirect2InfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDeviceAddressRangeKHR AddressRange;
    [FieldOffset(32)] public VkAddressCommandFlagsKHR AddressFlags;

    public VkDispatchIndirect2InfoKHR()
    {
        sType = VkStructureType.DispatchIndirect2InfoKHR;
    }
}

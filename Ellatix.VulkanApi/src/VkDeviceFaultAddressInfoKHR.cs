/*
 * Describes one fault address as three 8-byte slots at offsets 0, 8 and 16. It has no sType, so it
 * is embedded in or pointed to by other structs rather than chained.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceFaultAddressInfoKHR
{
    [FieldOffset(0)] public VkDeviceFaultAddressTypeKHR AddressType;
    [FieldOffset(8)] public VkDeviceAddress ReportedAddress;
    [FieldOffset(16)] public ByteSize64 AddressPrecision;

    public VkDeviceFaultAddressInfoKHR()
    {
        AddressType = default;
        ReportedAddress = default;
        AddressPrecision = default;
    }
}

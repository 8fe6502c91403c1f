/*
 * Vendor fault entry: a 256-byte Description at 0–256 is followed by two pointer-sized values, for
 * 272 bytes in total. The constructor clears only the two numbers.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 272)]
public unsafe struct VkDeviceFaultVendorInfoKHR
{
    [FieldOffset(0)] public fixed byte Description[256];
    [FieldOffset(256)] public nint VendorFaultCode;
    [FieldOffset(264)] public nint VendorFaultData;

    public VkDeviceFaultVendorInfoKHR()
    {
        VendorFaultCode = 0;
        VendorFaultData = 0;
    }
}

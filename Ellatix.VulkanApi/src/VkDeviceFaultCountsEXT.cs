/*
 * Holds the counts and vendor binary size for a device fault. The two 4-byte counts share offsets
 * 16–24, and VendorBinarySize fills the last 8 of the 32 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceFaultCountsEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int AddressInfoCount;
    [FieldOffset(20)] public int VendorInfoCount;
    [FieldOffset(24)] public ByteSize64 VendorBinarySize;

    public VkDeviceFaultCountsEXT()
    {
        Next = null;
        AddressInfoCount = 0;
        VendorInfoCount = 0;
        VendorBinarySize = default;

        sType = VkStructureType.DeviceFaultCountsEXT;
    }
}

/*
 * Carries one fault report with its sub-structures held inline rather than by pointer: Description
 * spans 32–288, the two 24-byte address infos fill 288–336, and the 272-byte VendorInfo runs
 * 336–608, matching Size.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 608)]
public unsafe struct VkDeviceFaultInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceFaultFlagsKHR Flags;
    [FieldOffset(24)] public nint GroupId;
    [FieldOffset(32)] public fixed byte Description[256];
    [FieldOffset(288)] public VkDeviceFaultAddressInfoKHR FaultAddressInfo;
    [FieldOffset(312)] public VkDeviceFaultAddressInfoKHR InstructionAddressInfo;
    [FieldOffset(336)] public VkDeviceFaultVendorInfoKHR VendorInfo;

    /// <summary>
    /// Description is not written here; every other member is reset, and sType is set last.
    /// </summary>
    public VkDeviceFaultInfoKHR()
    {
        Next = null;
        Flags = default;
        GroupId = 0;
        FaultAddressInfo = default;
        InstructionAddressInfo = default;
        VendorInfo = default;

        sType = VkStructureType.DeviceFaultInfoKHR;
    }
}

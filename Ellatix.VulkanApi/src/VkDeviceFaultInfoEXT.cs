/*
 * Carries fault details: a 256-byte inline Description spanning offsets 16–272, then three
 * pointers to address infos, vendor infos and vendor binary data, ending at 296.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 296)]
public unsafe struct VkDeviceFaultInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public fixed byte Description[256];
    [FieldOffset(272)] public VkDeviceFaultAddressInfoKHR* AddressInfos;
    [FieldOffset(280)] public VkDeviceFaultVendorInfoKHR* VendorInfos;
    [FieldOffset(288)] public void* VendorBinaryData;

    /// <summary>
    /// The constructor leaves Description unwritten and nulls every pointer.
    /// </summary>
    public VkDeviceFaultInfoEXT()
    {
        Next = null;
        AddressInfos = null;
        VendorInfos = null;
        VendorBinaryData = null;

        sType = VkStructureType.DeviceFaultInfoEXT;
    }
}

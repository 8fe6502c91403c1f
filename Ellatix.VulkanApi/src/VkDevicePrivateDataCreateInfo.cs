/*
 * Requests a number of private data slots through a Next chain. PrivateDataSlotRequestCount at 16
 * starts at zero and is padded to 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDevicePrivateDataCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int PrivateDataSlotRequestCount;

    public VkDevicePrivateDataCreateInfo()
    {
        Next = null;
        PrivateDataSlotRequestCount = 0;

        sType = VkStructureType.DevicePrivateDataCreateInfo;
    }
}

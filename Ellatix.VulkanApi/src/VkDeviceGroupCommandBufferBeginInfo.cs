/*
 * Adds a device mask to a Next chain. The 4-byte mask at 16 is padded out to 24 bytes and starts
 * at zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceGroupCommandBufferBeginInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int DeviceMask;

    public VkDeviceGroupCommandBufferBeginInfo()
    {
        Next = null;
        DeviceMask = 0;

        sType = VkStructureType.DeviceGroupCommandBufferBeginInfo;
    }
}

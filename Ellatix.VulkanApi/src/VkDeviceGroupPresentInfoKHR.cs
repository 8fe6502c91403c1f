/*
 * Supplies device masks for presentation. SwapchainCount gives how many ints DeviceMasks points
 * to, and Mode follows at 32, with the struct padded to 40 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDeviceGroupPresentInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int SwapchainCount;
    [FieldOffset(24)] public int* DeviceMasks;
    [FieldOffset(32)] public VkDeviceGroupPresentModeFlagsKHR Mode;

    public VkDeviceGroupPresentInfoKHR()
    {
        Next = null;
        SwapchainCount = 0;
        DeviceMasks = null;
        Mode = default;

        sType = VkStructureType.DeviceGroupPresentInfoKHR;
    }
}

/*
 * Adds the allowed device-group present modes to a swapchain's Next chain. Modes at 16 is the only
 * payload, padded to 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceGroupSwapchainCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceGroupPresentModeFlagsKHR Modes;

    public VkDeviceGroupSwapchainCreateInfoKHR()
    {
        Next = null;
        Modes = default;

        sType = VkStructureType.DeviceGroupSwapchainCreateInfoKHR;
    }
}

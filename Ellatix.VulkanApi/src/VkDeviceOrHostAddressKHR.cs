/*
 * Same union layout: both members share offset 0, so setting one overwrites the other.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct VkDeviceOrHostAddressKHR
{
    [FieldOffset(0)] public VkDeviceAddress DeviceAddress;
    [FieldOffset(0)] public void* HostAddress;

    public VkDeviceOrHostAddressKHR()
    {
        DeviceAddress = default;
        HostAddress = null;
    }
}

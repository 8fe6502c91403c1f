/*
 * Holds either a device address or a host pointer in the same 8 bytes. The constructor's last
 * write, HostAddress = null, is the value that remains.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct VkDeviceOrHostAddressConstKHR
{
    [FieldOffset(0)] public VkDeviceAddress DeviceAddress;
    [FieldOffset(0)] public void* HostAddress;

    public VkDeviceOrHostAddressConstKHR()
    {
        DeviceAddress = default;
        HostAddress = null;
    }
}

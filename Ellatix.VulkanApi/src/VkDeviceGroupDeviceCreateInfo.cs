/*
 * Lists the physical devices of a device group as a count plus a pointer. PhysicalDeviceCount
 * gives how many VkPhysicalDevice entries PhysicalDevices points to, and the pointer sits at 24
 * after padding.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceGroupDeviceCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int PhysicalDeviceCount;
    [FieldOffset(24)] public VkPhysicalDevice* PhysicalDevices;

    public VkDeviceGroupDeviceCreateInfo()
    {
        Next = null;
        PhysicalDeviceCount = 0;
        PhysicalDevices = null;

        sType = VkStructureType.DeviceGroupDeviceCreateInfo;
    }
}

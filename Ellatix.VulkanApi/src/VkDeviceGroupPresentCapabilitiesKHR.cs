/*
 * PresentMask holds 32 inline ints (128 bytes, offsets 16–144), and Modes follows at 144 inside
 * the 152-byte size. The constructor does not write PresentMask.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 152)]
public unsafe struct VkDeviceGroupPresentCapabilitiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public fixed int PresentMask[32];
    [FieldOffset(144)] public VkDeviceGroupPresentModeFlagsKHR Modes;

    public VkDeviceGroupPresentCapabilitiesKHR()
    {
        Next = null;
        Modes = default;

        sType = VkStructureType.DeviceGroupPresentCapabilitiesKHR;
    }
}

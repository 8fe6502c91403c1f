/*
 * Mirrors a Vulkan device-event info structure in a fixed 24-byte layout, with sType marking it
 * for a Next chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceEventInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceEventTypeEXT DeviceEvent;

    public VkDeviceEventInfoEXT()
    {
        Next = null;
        DeviceEvent = default;

        // Only this constructor sets the readonly sType, so default(VkDeviceEventInfoEXT) leaves
        // it zero.
        sType = VkStructureType.DeviceEventInfoEXT;
    }
}

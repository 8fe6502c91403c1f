/*
 * Chains a global priority for the queues being created. The enum at 16 starts at its default
 * value and is padded to 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceQueueGlobalPriorityCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkQueueGlobalPriority GlobalPriority;

    public VkDeviceQueueGlobalPriorityCreateInfo()
    {
        Next = null;
        GlobalPriority = default;

        sType = VkStructureType.DeviceQueueGlobalPriorityCreateInfo;
    }
}

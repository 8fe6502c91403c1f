/*
 * Describes the queues to create from one family. QueueCount gives how many floats QueuePriorities
 * points to, and that pointer sits at 32 after the 4-byte count at 24.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDeviceQueueCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceQueueCreateFlags Flags;
    [FieldOffset(20)] public int QueueFamilyIndex;
    [FieldOffset(24)] public int QueueCount;
    [FieldOffset(32)] public float* QueuePriorities;

    public VkDeviceQueueCreateInfo()
    {
        Next = null;
        Flags = default;
        QueueFamilyIndex = 0;
        QueueCount = 0;
        QueuePriorities = null;

        sType = VkStructureType.DeviceQueueCreateInfo;
    }
}

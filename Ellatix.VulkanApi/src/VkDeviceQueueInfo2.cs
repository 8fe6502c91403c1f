/*
 * Identifies a queue by its flags, family index and index within the family. The three 4-byte
 * values fill offsets 16–28, and the struct pads to 32 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceQueueInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceQueueCreateFlags Flags;
    [FieldOffset(20)] public int QueueFamilyIndex;
    [FieldOffset(24)] public int QueueIndex;

    public VkDeviceQueueInfo2()
    {
        Next = null;
        Flags = default;
        QueueFamilyIndex = 0;
        QueueIndex = 0;

        sType = VkStructureType.DeviceQueueInfo2;
    }
}

/*
 * Carries one memory report event: Flags and Type share offsets 16–24, then the object id, size,
 * object type, handle and heap index follow at 24, 32, 40, 48 and 56. The constructor resets every
 * payload field to zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkDeviceMemoryReportCallbackDataEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkFlags Flags;
    [FieldOffset(20)] public VkDeviceMemoryReportEventTypeEXT Type;
    [FieldOffset(24)] public nint MemoryObjectId;
    [FieldOffset(32)] public ByteSize64 Size;
    [FieldOffset(40)] public VkObjectType ObjectType;
    [FieldOffset(48)] public nint ObjectHandle;
    [FieldOffset(56)] public int HeapIndex;

    public VkDeviceMemoryReportCallbackDataEXT()
    {
        Next = null;
        Flags = default;
        Type = default;
        MemoryObjectId = 0;
        Size = default;
        ObjectType = default;
        ObjectHandle = 0;
        HeapIndex = 0;

        sType = VkStructureType.DeviceMemoryReportCallbackDataEXT;
    }
}

/*
 * Describes a heap as a device address range plus a reserved sub-range given by offset and size;
 * the range struct fills bytes 16 to 32.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkBindHeapInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkDeviceAddressRangeKHR HeapRange;

    [FieldOffset(32)] public ByteSize64 ReservedRangeOffset;

    [FieldOffset(40)] public ByteSize64 ReservedRangeSize;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindHeapInfoEXT()
    {
        Next = default(void*);
        HeapRange = default(VkDeviceAddressRangeKHR);
        // The reserved offset and size are zeroed together; setting one without the other yields a
        // range starting at zero or having zero length.
        ReservedRangeOffset = default(ByteSize64);
        ReservedRangeSize = default(ByteSize64);
        sType = VkStructureType.BindHeapInfoEXT;
    }
}

/*
 * An extension record listing device indices for a buffer memory bind, as a count at offset 16 and
 * a pointer at 24; it links to further structures through Next.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkBindBufferMemoryDeviceGroupInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>UInt32.</summary>
    [FieldOffset(16)] public int DeviceIndexCount;

    /// <summary>{DeviceIndexCount}.</summary>
    [FieldOffset(24)] public unsafe int* DeviceIndices;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindBufferMemoryDeviceGroupInfo()
    {
        Next = default(void*);
        DeviceIndexCount = 0;
        // A zero count with a null pointer is the empty list; the two must always be set together.
        DeviceIndices = default(int*);
        sType = VkStructureType.BindBufferMemoryDeviceGroupInfo;
    }
}

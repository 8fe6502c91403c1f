/*
 * Describes binding a memory object at a byte offset to an acceleration structure, with an
 * optional list of device indices given as a count and a pointer; 56 bytes laid out for interop.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkBindAccelerationStructureMemoryInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkAccelerationStructureNV AccelerationStructure;

    [FieldOffset(24)] public VkDeviceMemory Memory;

    [FieldOffset(32)] public ByteSize64 MemoryOffset;

    /// <summary>UInt32.</summary>
    [FieldOffset(40)] public int DeviceIndexCount;

    /// <summary>{DeviceIndexCount}.</summary>
    [FieldOffset(48)] public unsafe int* DeviceIndices;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindAccelerationStructureMemoryInfoNV()
    {
        Next = default(void*);
        AccelerationStructure = default(VkAccelerationStructureNV);
        Memory = default(VkDeviceMemory);
        MemoryOffset = default(ByteSize64);
        DeviceIndexCount = 0;
        // The list starts empty with a null pointer; a caller who sets DeviceIndexCount must also
        // point DeviceIndices at that many ints that stay valid while the struct is in use, since
        // a raw pointer keeps nothing alive.
        DeviceIndices = default(int*);
        sType = VkStructureType.BindAccelerationStructureMemoryInfoNV;
    }
}

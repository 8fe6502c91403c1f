/*
 * Binds a range of a memory object, given by offset and size, to one memory slot of a video
 * session chosen by MemoryBindIndex; 48 bytes with the header first.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkBindVideoSessionMemoryInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>UInt32.</summary>
    [FieldOffset(16)] public int MemoryBindIndex;

    [FieldOffset(24)] public VkDeviceMemory Memory;

    [FieldOffset(32)] public ByteSize64 MemoryOffset;

    /// <summary>
    /// Unlike the buffer and image bind records, this one carries an explicit size in its final
    /// 8-byte slot.
    /// </summary>
    [FieldOffset(40)] public ByteSize64 MemorySize;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindVideoSessionMemoryInfoKHR()
    {
        Next = default(void*);
        MemoryBindIndex = 0;
        Memory = default(VkDeviceMemory);
        MemoryOffset = default(ByteSize64);
        MemorySize = default(ByteSize64);
        sType = VkStructureType.BindVideoSessionMemoryInfoKHR;
    }
}

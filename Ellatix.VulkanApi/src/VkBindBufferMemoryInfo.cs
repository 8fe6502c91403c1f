/*
 * Names a buffer, a memory object and a byte offset into that memory for one bind, each in its own
 * 8-byte slot after the chain header.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkBindBufferMemoryInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkBuffer Buffer;

    [FieldOffset(24)] public VkDeviceMemory Memory;

    [FieldOffset(32)] public ByteSize64 MemoryOffset;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindBufferMemoryInfo()
    {
        Next = default(void*);
        Buffer = default(VkBuffer);
        Memory = default(VkDeviceMemory);
        MemoryOffset = default(ByteSize64);
        // Set last; default(VkBindBufferMemoryInfo) skips this constructor and leaves sType
        // zeroed.
        sType = VkStructureType.BindBufferMemoryInfo;
    }
}

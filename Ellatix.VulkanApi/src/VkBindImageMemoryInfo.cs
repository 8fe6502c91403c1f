/*
 * Same shape as the buffer bind record but naming an image: image handle, memory object and byte
 * offset at 16, 24 and 32, in 40 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkBindImageMemoryInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkImage Image;

    [FieldOffset(24)] public VkDeviceMemory Memory;

    [FieldOffset(32)] public ByteSize64 MemoryOffset;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindImageMemoryInfo()
    {
        Next = default(void*);
        Image = default(VkImage);
        Memory = default(VkDeviceMemory);
        MemoryOffset = default(ByteSize64);
        // Only a constructor can write this readonly field, so later code cannot retag the struct.
        sType = VkStructureType.BindImageMemoryInfo;
    }
}

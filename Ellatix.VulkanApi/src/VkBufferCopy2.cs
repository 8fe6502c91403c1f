/*
 * The same copy region as VkBufferCopy, placed behind a 16-byte type-and-next header so it can
 * carry extensions; offsets and size start at 16, 24 and 32.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkBufferCopy2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public ByteSize64 SrcOffset;

    [FieldOffset(24)] public ByteSize64 DstOffset;

    [FieldOffset(32)] public ByteSize64 Size;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBufferCopy2()
    {
        Next = default(void*);
        SrcOffset = default(ByteSize64);
        DstOffset = default(ByteSize64);
        Size = default(ByteSize64);
        sType = VkStructureType.BufferCopy2;
    }
}

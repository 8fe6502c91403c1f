/*
 * Native 40-byte layout naming a range inside a memory object by an 8-byte Offset and Size. The
 * constructor zeroes the handle, Offset and Size, and sets sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkMappedMemoryRange
{
    public unsafe VkMappedMemoryRange()
    {
        // Trivial fields.
        this.Next = default;
        this.Memory = default;
        this.Offset = default;
        this.Size = default;

        this.sType = VkStructureType.MappedMemoryRange;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkDeviceMemory Memory;

    [FieldOffset(24)]
    public ByteSize64 Offset;

    [FieldOffset(32)]
    public ByteSize64 Size;
}

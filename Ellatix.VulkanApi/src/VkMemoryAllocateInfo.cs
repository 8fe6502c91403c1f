/*
 * Native 32-byte layout giving an 8-byte allocation size and a 4-byte memory type index at 24.
 * Bytes 28 to 31 are padding, and the constructor stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkMemoryAllocateInfo
{
    public unsafe VkMemoryAllocateInfo()
    {
        // Trivial fields.
        this.Next = default;
        this.AllocationSize = default;
        this.MemoryTypeIndex = default;

        this.sType = VkStructureType.MemoryAllocateInfo;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public ByteSize64 AllocationSize;

    [FieldOffset(24)]
    public int MemoryTypeIndex;
}

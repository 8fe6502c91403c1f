/*
 * Native 48-byte layout for a map request, with flags at 16 and a memory handle at 24. An 8-byte
 * Offset and Size follow at 32 and 40, and the constructor zeroes all of them and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkMemoryMapInfo
{
    public unsafe VkMemoryMapInfo()
    {
        // Trivial fields.
        this.Next = default;
        this.Flags = default;
        this.Memory = default;
        this.Offset = default;
        this.Size = default;

        this.sType = VkStructureType.MemoryMapInfo;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkMemoryMapFlags Flags;

    [FieldOffset(24)]
    public VkDeviceMemory Memory;

    [FieldOffset(32)]
    public ByteSize64 Offset;

    [FieldOffset(40)]
    public ByteSize64 Size;
}

/*
 * Native 24-byte barrier with source and destination access masks packed at 16 and 20. The
 * constructor zeroes both masks and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryBarrier
{
    public unsafe VkMemoryBarrier()
    {
        // Trivial fields.
        this.Next = default;
        this.SrcAccessMask = default;
        this.DstAccessMask = default;

        this.sType = VkStructureType.MemoryBarrier;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkAccessFlags SrcAccessMask;

    [FieldOffset(20)]
    public VkAccessFlags DstAccessMask;
}

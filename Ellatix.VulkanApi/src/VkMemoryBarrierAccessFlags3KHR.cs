/*
 * Native 32-byte layout with source and destination VkAccessFlags3KHR masks, each 8 bytes wide at
 * 16 and 24. The constructor zeroes both masks and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkMemoryBarrierAccessFlags3KHR
{
    public unsafe VkMemoryBarrierAccessFlags3KHR()
    {
        // Trivial fields.
        this.Next = default;
        this.SrcAccessMask3 = default;
        this.DstAccessMask3 = default;

        this.sType = VkStructureType.MemoryBarrierAccessFlags3KHR;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkAccessFlags3KHR SrcAccessMask3;

    [FieldOffset(24)]
    public VkAccessFlags3KHR DstAccessMask3;
}

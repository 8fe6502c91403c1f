/*
 * Native 48-byte barrier in which each side pairs a stage mask with an access mask. Every mask
 * takes 8 bytes, so the fields run at 16, 24, 32 and 40 with no padding.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkMemoryBarrier2
{
    public unsafe VkMemoryBarrier2()
    {
        // Trivial fields.
        this.Next = default;
        this.SrcStageMask = default;
        this.SrcAccessMask = default;
        this.DstStageMask = default;
        this.DstAccessMask = default;

        // sType is readonly, so this constructor is its only assignment. An instance made with
        // default instead of new keeps sType at zero.
        this.sType = VkStructureType.MemoryBarrier2;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkPipelineStageFlags2 SrcStageMask;

    [FieldOffset(24)]
    public VkAccessFlags2 SrcAccessMask;

    [FieldOffset(32)]
    public VkPipelineStageFlags2 DstStageMask;

    [FieldOffset(40)]
    public VkAccessFlags2 DstAccessMask;
}

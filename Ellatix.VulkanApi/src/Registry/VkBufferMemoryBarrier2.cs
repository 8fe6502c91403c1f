/*
 * Native-layout 80-byte buffer barrier that pairs a stage mask with each access mask; create with
 * new() so sType is set.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 80)]
public partial struct VkBufferMemoryBarrier2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// The stage and access masks each take 8 bytes, so the four of them span offsets 16 to 48.
    /// </summary>
    [FieldOffset(16)] public VkPipelineStageFlags2 SrcStageMask;
    [FieldOffset(24)] public VkAccessFlags2 SrcAccessMask;
    [FieldOffset(32)] public VkPipelineStageFlags2 DstStageMask;
    [FieldOffset(40)] public VkAccessFlags2 DstAccessMask;
    [FieldOffset(48)] public int SrcQueueFamilyIndex;
    [FieldOffset(52)] public int DstQueueFamilyIndex;
    [FieldOffset(56)] public VkBuffer Buffer;
    [FieldOffset(64)] public ByteSize64 Offset;
    [FieldOffset(72)] public ByteSize64 Size;

    public VkBufferMemoryBarrier2()
    {
        sType = VkStructureType.BufferMemoryBarrier2;
    }
}

/*
 * Native-layout 56-byte buffer memory barrier; create with new() so sType is filled.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkBufferMemoryBarrier
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Both access masks are 4-byte flag sets at 16 and 20, letting the queue family indices follow
    /// at 24 and 28.
    /// </summary>
    [FieldOffset(16)] public VkAccessFlags SrcAccessMask;
    [FieldOffset(20)] public VkAccessFlags DstAccessMask;
    [FieldOffset(24)] public int SrcQueueFamilyIndex;
    [FieldOffset(28)] public int DstQueueFamilyIndex;
    [FieldOffset(32)] public VkBuffer Buffer;
    [FieldOffset(40)] public ByteSize64 Offset;
    [FieldOffset(48)] public ByteSize64 Size;

    public VkBufferMemoryBarrier()
    {
        sType = VkStructureType.BufferMemoryBarrier;
    }
}

/*
 * Fixed 64-byte chain struct grouping three barrier arrays (memory, buffer and image), each given
 * by a count and a pointer, plus dependency flags.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkDependencyInfo {
    [FieldOffset(0)] internal readonly VkStructureType sType = DependencyInfo;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDependencyFlags DependencyFlags = VkDependencyFlags.None;
    /// <summary>
    /// Shares the 8-byte slot with DependencyFlags, so there is no padding; the later counts at 32
    /// and 48 are each followed by 4 padding bytes.
    /// </summary>
    [FieldOffset(20)] public int MemoryBarrierCount;
    [FieldOffset(24)] public VkMemoryBarrier2* MemoryBarriers;
    [FieldOffset(32)] public int BufferMemoryBarrierCount;
    [FieldOffset(40)] public VkBufferMemoryBarrier2* BufferMemoryBarriers;
    [FieldOffset(48)] public int ImageMemoryBarrierCount;
    [FieldOffset(56)] public VkImageMemoryBarrier2* ImageMemoryBarriers;

    public VkDependencyInfo() { }
}

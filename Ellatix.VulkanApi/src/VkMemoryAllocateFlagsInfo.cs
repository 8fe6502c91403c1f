/*
 * Native 24-byte layout with a flags value at 16 and a 4-byte DeviceMask at 20, with no padding
 * after them. The constructor stamps sType over zeroed fields.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryAllocateFlagsInfo
{
    public unsafe VkMemoryAllocateFlagsInfo()
    {
        // Trivial fields.
        this.Next = default;
        this.Flags = default;
        this.DeviceMask = default;

        this.sType = VkStructureType.MemoryAllocateFlagsInfo;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkMemoryAllocateFlags Flags;

    [FieldOffset(20)]
    public int DeviceMask;
}

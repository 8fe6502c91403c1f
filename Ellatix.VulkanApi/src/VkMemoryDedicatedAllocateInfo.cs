/*
 * Native 32-byte layout naming one image handle at 16 and one buffer handle at 24. Both start as
 * zero handles once the constructor has set sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkMemoryDedicatedAllocateInfo
{
    public unsafe VkMemoryDedicatedAllocateInfo()
    {
        // Trivial fields.
        this.Next = default;
        this.Image = default;
        this.Buffer = default;

        this.sType = VkStructureType.MemoryDedicatedAllocateInfo;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkImage Image;

    [FieldOffset(24)]
    public VkBuffer Buffer;
}

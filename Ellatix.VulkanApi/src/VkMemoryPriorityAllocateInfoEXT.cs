/*
 * Native 24-byte layout holding one 4-byte float Priority at 16, followed by 4 bytes of padding.
 * The constructor leaves Priority at 0 and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryPriorityAllocateInfoEXT
{
    public unsafe VkMemoryPriorityAllocateInfoEXT()
    {
        // Trivial fields.
        this.Next = default;
        this.Priority = default;

        this.sType = VkStructureType.MemoryPriorityAllocateInfoEXT;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public float Priority;
}

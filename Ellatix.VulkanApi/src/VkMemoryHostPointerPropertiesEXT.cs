/*
 * Native 24-byte layout holding one 4-byte MemoryTypeBits after the header. It has the same shape
 * as VkMemoryFdPropertiesKHR but the constructor stamps its own sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryHostPointerPropertiesEXT
{
    public unsafe VkMemoryHostPointerPropertiesEXT()
    {
        // Trivial fields.
        this.Next = default;
        this.MemoryTypeBits = default;

        this.sType = VkStructureType.MemoryHostPointerPropertiesEXT;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MemoryTypeBits;
}

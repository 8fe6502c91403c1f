/*
 * Native 24-byte layout holding a single 4-byte MemoryTypeBits after the header. Bytes 20 to 23
 * are padding, and the constructor stamps sType over zeroed fields.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryFdPropertiesKHR
{
    public unsafe VkMemoryFdPropertiesKHR()
    {
        // Trivial fields.
        this.Next = default;
        this.MemoryTypeBits = default;

        this.sType = VkStructureType.MemoryFdPropertiesKHR;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MemoryTypeBits;
}

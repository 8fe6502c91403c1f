/*
 * A plain 16-byte record without a chain header: a vertex buffer's device address at 0, then its
 * size and stride as UInt32 values at 8 and 12.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkBindVertexBufferIndirectCommandEXT
{
    [FieldOffset(0)] public VkDeviceAddress BufferAddress;

    /// <summary>UInt32.</summary>
    [FieldOffset(8)] public int Size;

    /// <summary>UInt32.</summary>
    [FieldOffset(12)] public int Stride;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkBindVertexBufferIndirectCommandEXT()
    {
        BufferAddress = default(VkDeviceAddress);
        Size = 0;
        Stride = 0;
    }
}

/*
 * A plain 16-byte record with no type tag or next pointer: an index buffer's device address at 0,
 * its UInt32 size at 8 and the index type at 12.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkBindIndexBufferIndirectCommandEXT
{
    [FieldOffset(0)] public VkDeviceAddress BufferAddress;

    /// <summary>UInt32.</summary>
    [FieldOffset(8)] public int Size;

    [FieldOffset(12)] public VkIndexType IndexType;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkBindIndexBufferIndirectCommandEXT()
    {
        BufferAddress = default(VkDeviceAddress);
        Size = 0;
        IndexType = VkIndexType.UInt16;
    }
}

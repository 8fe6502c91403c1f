/*
 * Same layout as the EXT index-buffer command, byte for byte: device address at 0, UInt32 size at
 * 8, index type at 12, with no chain header.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkBindIndexBufferIndirectCommandNV
{
    [FieldOffset(0)] public VkDeviceAddress BufferAddress;

    /// <summary>UInt32.</summary>
    [FieldOffset(8)] public int Size;

    [FieldOffset(12)] public VkIndexType IndexType;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkBindIndexBufferIndirectCommandNV()
    {
        BufferAddress = default(VkDeviceAddress);
        Size = 0;
        IndexType = VkIndexType.UInt16;
    }
}

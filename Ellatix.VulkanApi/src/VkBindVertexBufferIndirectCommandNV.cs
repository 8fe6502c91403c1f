/*
 * Same 16-byte layout as the EXT vertex-buffer command: address, then UInt32 size and stride; the
 * constructor zeroes all three.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkBindVertexBufferIndirectCommandNV
{
    [FieldOffset(0)] public VkDeviceAddress BufferAddress;

    /// <summary>UInt32.</summary>
    [FieldOffset(8)] public int Size;

    /// <summary>UInt32.</summary>
    [FieldOffset(12)] public int Stride;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkBindVertexBufferIndirectCommandNV()
    {
        BufferAddress = default(VkDeviceAddress);
        Size = 0;
        Stride = 0;
    }
}

/*
 * One buffer copy region of three 8-byte values and no chain header; offsets 0 and 256 with Size
 * 64 move source bytes 0–63 to destination bytes 256–319.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkBufferCopy
{
    [FieldOffset(0)] public ByteSize64 SrcOffset;

    [FieldOffset(8)] public ByteSize64 DstOffset;

    [FieldOffset(16)] public ByteSize64 Size;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkBufferCopy()
    {
        SrcOffset = default(ByteSize64);
        DstOffset = default(ByteSize64);
        Size = default(ByteSize64);
    }
}

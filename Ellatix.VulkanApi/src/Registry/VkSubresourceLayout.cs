/*
 * Five 64-bit byte quantities: where a subresource lies in memory, its size, and the strides
 * between rows, array layers and depth slices.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkSubresourceLayout
{
    [FieldOffset(0)] public ByteSize64 Offset;
    [FieldOffset(8)] public ByteSize64 Size;
    [FieldOffset(16)] public ByteSize64 RowPitch;
    [FieldOffset(24)] public ByteSize64 ArrayPitch;
    [FieldOffset(32)] public ByteSize64 DepthPitch;
}

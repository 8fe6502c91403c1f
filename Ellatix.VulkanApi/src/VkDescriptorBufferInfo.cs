/*
 * Plain 24-byte element naming a buffer and the byte offset and range within it that a descriptor
 * refers to.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkDescriptorBufferInfo {
    [FieldOffset(0)] public VkBuffer Buffer;
    [FieldOffset(8)] public ByteSize64 Offset;
    [FieldOffset(16)] public ByteSize64 Range;

    public VkDescriptorBufferInfo() { }
}

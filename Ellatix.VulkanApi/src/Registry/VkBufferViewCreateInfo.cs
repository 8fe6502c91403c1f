/*
 * Native-layout 56-byte description of a view over a buffer's byte range; new() stamps sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkBufferViewCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Flags is a 4-byte int enum, leaving bytes 20 to 23 as padding before Buffer at 24.
    /// </summary>
    [FieldOffset(16)] public VkBufferViewCreateFlags Flags;
    [FieldOffset(24)] public VkBuffer Buffer;
    [FieldOffset(32)] public VkFormat Format;
    [FieldOffset(40)] public ByteSize64 Offset;
    [FieldOffset(48)] public ByteSize64 Range;

    public VkBufferViewCreateInfo()
    {
        sType = VkStructureType.BufferViewCreateInfo;
    }
}

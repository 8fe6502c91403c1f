/*
 * Describes a frame boundary through raw pointers: count and array pairs for images at offsets 32
 * and 40 and buffers at 48 and 56, plus a tag block given by Tag and TagSize. These follow the
 * flags and a native-sized FrameID. Callers must keep each array alive and matching its count,
 * because only addresses are stored.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFrameBoundaryEXT
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct VkFrameBoundaryEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFrameBoundaryFlagsEXT Flags = default;

    [FieldOffset(24)]
    public unsafe nint FrameID = default;

    [FieldOffset(32)]
    public int ImageCount = default;

    [FieldOffset(40)]
    public unsafe VkImage* Images;

    [FieldOffset(48)]
    public int BufferCount = default;

    [FieldOffset(56)]
    public unsafe VkBuffer* Buffers;

    [FieldOffset(64)]
    public nint TagName = default;

    [FieldOffset(72)]
    public unsafe nuint TagSize = default;

    [FieldOffset(80)]
    public unsafe void* Tag;

    public unsafe VkFrameBoundaryEXT()
    {
        Next = default;
        Flags = default;
        FrameID = default;
        ImageCount = default;
        Images = default;
        BufferCount = default;
        Buffers = default;
        TagName = default;
        TagSize = default;
        Tag = default;
        sType = VkStructureType.FrameBoundaryEXT;
    }
}

/*
 * Native 40-byte begin info for conditional rendering that reads its predicate from a buffer at a
 * byte offset.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkConditionalRenderingBeginInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkBuffer Buffer;
    [FieldOffset(24)] public ByteSize64 Offset;
    /// <summary>
    /// The flags end at 36, and bytes 36 to 39 are trailing padding.
    /// </summary>
    [FieldOffset(32)] public VkConditionalRenderingFlagsEXT Flags;

    public VkConditionalRenderingBeginInfoEXT()
    {
        sType = VkStructureType.ConditionalRenderingBeginInfoEXT;
    }
}

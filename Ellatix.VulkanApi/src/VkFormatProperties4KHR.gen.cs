/*
 * Has the same 40-byte shape as VkFormatProperties3, but the three feature sets at 16, 24 and 32
 * are raw VkFlags64 values rather than a named flag type. The constructor writes the
 * FormatProperties4KHR tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFormatProperties4KHR
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkFormatProperties4KHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFlags64 LinearTilingFeatures = default;

    [FieldOffset(24)]
    public VkFlags64 OptimalTilingFeatures = default;

    [FieldOffset(32)]
    public VkFlags64 BufferFeatures = default;

    public unsafe VkFormatProperties4KHR()
    {
        Next = default;
        LinearTilingFeatures = default;
        OptimalTilingFeatures = default;
        BufferFeatures = default;
        sType = VkStructureType.FormatProperties4KHR;
    }
}

/*
 * Wraps the 12-byte VkFormatProperties at offset 16 behind the tag and Next, rounded up to 32
 * bytes. new VkFormatProperties2() writes the FormatProperties2 tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFormatProperties2
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkFormatProperties2
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFormatProperties FormatProperties = default;

    public unsafe VkFormatProperties2()
    {
        Next = default;
        FormatProperties = default;
        sType = VkStructureType.FormatProperties2;
    }
}

/*
 * Mirrors the native event creation record byte for byte, with flags at offset 16. Only new
 * VkEventCreateInfo() stores the EventCreateInfo tag; default(...) leaves sType zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkEventCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkEventCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkEventCreateFlags Flags = default;

    public unsafe VkEventCreateInfo()
    {
        Next = default;
        Flags = default;
        sType = VkStructureType.EventCreateInfo;
    }
}

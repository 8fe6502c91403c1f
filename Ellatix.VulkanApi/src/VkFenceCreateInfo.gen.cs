/*
 * Holds fence creation flags at offset 16 behind the tag and Next pointer, in 24 bytes. Only new
 * VkFenceCreateInfo() sets the FenceCreateInfo tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFenceCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkFenceCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFenceCreateFlags Flags = default;

    public unsafe VkFenceCreateInfo()
    {
        Next = default;
        Flags = default;
        sType = VkStructureType.FenceCreateInfo;
    }
}

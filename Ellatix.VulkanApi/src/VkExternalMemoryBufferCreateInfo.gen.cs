/*
 * Holds external memory handle-type flags at offset 16 behind the tag and Next pointer, 24 bytes
 * in all. Build it with new so that sType reads ExternalMemoryBufferCreateInfo; default skips that
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalMemoryBufferCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalMemoryBufferCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryHandleTypeFlags HandleTypes = default;

    public unsafe VkExternalMemoryBufferCreateInfo()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExternalMemoryBufferCreateInfo;
    }
}

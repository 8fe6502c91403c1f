/*
 * Image variant that uses the NV handle-type flags at offset 16 behind the tag and Next, 24 bytes
 * in total. The parameterless constructor zeroes Next and HandleTypes and writes the
 * ExternalMemoryImageCreateInfoNV tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalMemoryImageCreateInfoNV
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalMemoryImageCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryHandleTypeFlagsNV HandleTypes = default;

    public unsafe VkExternalMemoryImageCreateInfoNV()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExternalMemoryImageCreateInfoNV;
    }
}

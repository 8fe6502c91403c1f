/*
 * Holds a queue handle at offset 16 after the usual tag and Next pointer, in 24 bytes. The
 * parameterless constructor clears Next and PreferredQueue and writes the
 * ExternalComputeQueueCreateInfoNV tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalComputeQueueCreateInfoNV
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalComputeQueueCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkQueue PreferredQueue = default;

    public unsafe VkExternalComputeQueueCreateInfoNV()
    {
        Next = default;
        PreferredQueue = default;
        sType = VkStructureType.ExternalComputeQueueCreateInfoNV;
    }
}

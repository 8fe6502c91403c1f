/*
 * Carries a single Bool32 at offset 16 after the tag and Next, in a 24-byte record. The
 * parameterless constructor leaves AcquireUnmodifiedMemory at its default and writes the
 * ExternalMemoryAcquireUnmodifiedEXT tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalMemoryAcquireUnmodifiedEXT
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalMemoryAcquireUnmodifiedEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 AcquireUnmodifiedMemory = default;

    public unsafe VkExternalMemoryAcquireUnmodifiedEXT()
    {
        Next = default;
        AcquireUnmodifiedMemory = default;
        sType = VkStructureType.ExternalMemoryAcquireUnmodifiedEXT;
    }
}

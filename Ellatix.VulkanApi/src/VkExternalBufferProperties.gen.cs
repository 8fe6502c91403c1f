/*
 * Holds the tag, Next and an embedded 12-byte VkExternalMemoryProperties at offset 16, so 28 bytes
 * of data round up to 32. Create it with new so sType holds ExternalBufferProperties before the
 * native API reads it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalBufferProperties
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExternalBufferProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryProperties ExternalMemoryProperties = default;

    public unsafe VkExternalBufferProperties()
    {
        Next = default;
        ExternalMemoryProperties = default;
        sType = VkStructureType.ExternalBufferProperties;
    }
}

/*
 * Wraps a 12-byte VkExternalMemoryProperties at offset 16 behind the tag and Next pointer, padded
 * to 32 bytes. new VkExternalImageFormatProperties() writes the ExternalImageFormatProperties tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalImageFormatProperties
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExternalImageFormatProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryProperties ExternalMemoryProperties = default;

    public unsafe VkExternalImageFormatProperties()
    {
        Next = default;
        ExternalMemoryProperties = default;
        sType = VkStructureType.ExternalImageFormatProperties;
    }
}

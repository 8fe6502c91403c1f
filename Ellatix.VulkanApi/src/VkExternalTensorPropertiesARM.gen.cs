/*
 * Embeds the 12-byte VkExternalMemoryProperties at offset 16 behind the tag and Next, so 28 bytes
 * round up to 32. The parameterless constructor writes the ExternalTensorPropertiesARM tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalTensorPropertiesARM
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExternalTensorPropertiesARM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryProperties ExternalMemoryProperties = default;

    public unsafe VkExternalTensorPropertiesARM()
    {
        Next = default;
        ExternalMemoryProperties = default;
        sType = VkStructureType.ExternalTensorPropertiesARM;
    }
}

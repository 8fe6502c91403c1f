/*
 * Carries external memory handle-type flags at offset 16 behind the tag and Next pointer, padded
 * to 24 bytes. Only new VkExternalMemoryTensorCreateInfoARM() writes its
 * ExternalMemoryTensorCreateInfoARM tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalMemoryTensorCreateInfoARM
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalMemoryTensorCreateInfoARM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryHandleTypeFlags HandleTypes = default;

    public unsafe VkExternalMemoryTensorCreateInfoARM()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExternalMemoryTensorCreateInfoARM;
    }
}

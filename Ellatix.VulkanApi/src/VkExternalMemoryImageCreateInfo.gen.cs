/*
 * Uses the same 24-byte layout as the buffer variant, with VkExternalMemoryHandleTypeFlags at
 * offset 16. Its constructor writes the ExternalMemoryImageCreateInfo tag, so the native side
 * reads it as the image form.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalMemoryImageCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalMemoryImageCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryHandleTypeFlags HandleTypes = default;

    public unsafe VkExternalMemoryImageCreateInfo()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExternalMemoryImageCreateInfo;
    }
}

/*
 * Uses the same 24-byte tag, Next and flags layout as VkExportMemoryAllocateInfo. Here the flags
 * use the NV handle-type enum and the constructor writes the ExportMemoryAllocateInfoNV tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExportMemoryAllocateInfoNV
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExportMemoryAllocateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryHandleTypeFlagsNV HandleTypes = default;

    public unsafe VkExportMemoryAllocateInfoNV()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExportMemoryAllocateInfoNV;
    }
}

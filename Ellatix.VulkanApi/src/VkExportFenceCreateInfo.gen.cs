/*
 * Carries a set of fence external handle-type flags in the fixed 24-byte native layout: tag at 0,
 * Next at 8, HandleTypes at 16, then padding. Only the parameterless constructor writes the tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExportFenceCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExportFenceCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalFenceHandleTypeFlags HandleTypes = default;

    public unsafe VkExportFenceCreateInfo()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExportFenceCreateInfo;
    }
}

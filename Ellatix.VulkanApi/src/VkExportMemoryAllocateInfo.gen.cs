/*
 * Carries external memory handle-type flags in a 24-byte native record that is linked through
 * another record's Next pointer. The constructor stamps the ExportMemoryAllocateInfo tag, which
 * default(...) skips.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExportMemoryAllocateInfo
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExportMemoryAllocateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryHandleTypeFlags HandleTypes = default;

    public unsafe VkExportMemoryAllocateInfo()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExportMemoryAllocateInfo;
    }
}

/*
 * Carries semaphore external handle-type flags in a 24-byte native record. The parameterless
 * constructor zeroes Next and the flags and writes the ExportSemaphoreCreateInfo tag; a default
 * instance keeps sType at zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExportSemaphoreCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExportSemaphoreCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalSemaphoreHandleTypeFlags HandleTypes = default;

    public unsafe VkExportSemaphoreCreateInfo()
    {
        Next = default;
        HandleTypes = default;
        sType = VkStructureType.ExportSemaphoreCreateInfo;
    }
}

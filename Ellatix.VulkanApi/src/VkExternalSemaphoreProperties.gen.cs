/*
 * Three 4-byte semaphore flag sets sit at offsets 16, 20 and 24 after the tag and Next pointer, so
 * 28 bytes of data round up to 32. The constructor zeroes each flag set and Next, then writes the
 * ExternalSemaphoreProperties tag; default skips it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalSemaphoreProperties
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExternalSemaphoreProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalSemaphoreHandleTypeFlags ExportFromImportedHandleTypes = default;

    [FieldOffset(20)]
    public VkExternalSemaphoreHandleTypeFlags CompatibleHandleTypes = default;

    [FieldOffset(24)]
    public VkExternalSemaphoreFeatureFlags ExternalSemaphoreFeatures = default;

    public unsafe VkExternalSemaphoreProperties()
    {
        Next = default;
        ExportFromImportedHandleTypes = default;
        CompatibleHandleTypes = default;
        ExternalSemaphoreFeatures = default;
        sType = VkStructureType.ExternalSemaphoreProperties;
    }
}

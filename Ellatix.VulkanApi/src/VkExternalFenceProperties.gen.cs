/*
 * Three 4-byte fence flag sets sit back to back at offsets 16, 20 and 24 after the tag and Next,
 * so 28 bytes of data round up to 32. The constructor clears every field and writes the
 * ExternalFenceProperties tag, which a default instance lacks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalFenceProperties
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExternalFenceProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExternalFenceHandleTypeFlags ExportFromImportedHandleTypes = default;

    [FieldOffset(20)]
    public VkExternalFenceHandleTypeFlags CompatibleHandleTypes = default;

    [FieldOffset(24)]
    public VkExternalFenceFeatureFlags ExternalFenceFeatures = default;

    public unsafe VkExternalFenceProperties()
    {
        Next = default;
        ExportFromImportedHandleTypes = default;
        CompatibleHandleTypes = default;
        ExternalFenceFeatures = default;
        sType = VkStructureType.ExternalFenceProperties;
    }
}

/*
 * Plain 12-byte record of three 4-byte flag sets with no tag or Next pointer. It is embedded
 * inline at offset 16 of the buffer, image and tensor external property records.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalMemoryProperties
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkExternalMemoryProperties
{
    [FieldOffset(0)]
    public VkExternalMemoryFeatureFlags ExternalMemoryFeatures = default;

    [FieldOffset(4)]
    public VkExternalMemoryHandleTypeFlags ExportFromImportedHandleTypes = default;

    [FieldOffset(8)]
    public VkExternalMemoryHandleTypeFlags CompatibleHandleTypes = default;

    public VkExternalMemoryProperties()
    {
        ExternalMemoryFeatures = default;
        ExportFromImportedHandleTypes = default;
        CompatibleHandleTypes = default;
    }
}

/*
 * Has no tag or Next pointer and starts with an embedded VkImageFormatProperties given offsets 0
 * to 31. Three 4-byte NV flag sets follow at 32, 36 and 40, padded to 48 bytes. The constructor
 * only zeroes fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalImageFormatPropertiesNV
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkExternalImageFormatPropertiesNV
{
    [FieldOffset(0)]
    public VkImageFormatProperties ImageFormatProperties = default;

    [FieldOffset(32)]
    public VkExternalMemoryFeatureFlagsNV ExternalMemoryFeatures = default;

    [FieldOffset(36)]
    public VkExternalMemoryHandleTypeFlagsNV ExportFromImportedHandleTypes = default;

    [FieldOffset(40)]
    public VkExternalMemoryHandleTypeFlagsNV CompatibleHandleTypes = default;

    public VkExternalImageFormatPropertiesNV()
    {
        ImageFormatProperties = default;
        ExternalMemoryFeatures = default;
        ExportFromImportedHandleTypes = default;
        CompatibleHandleTypes = default;
    }
}

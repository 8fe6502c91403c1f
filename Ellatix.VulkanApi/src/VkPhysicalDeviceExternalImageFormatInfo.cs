using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// One 4-byte handle-type mask at offset 16, with the size padded to 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExternalImageFormatInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public VkExternalMemoryHandleTypeFlags HandleType = VkExternalMemoryHandleTypeFlags.None;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalImageFormatInfo"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalImageFormatInfo()
    {
        // Only the tag is set; HandleType stays None until the caller picks a memory handle type.
        sType = VkStructureType.PhysicalDeviceExternalImageFormatInfo;
    }
}

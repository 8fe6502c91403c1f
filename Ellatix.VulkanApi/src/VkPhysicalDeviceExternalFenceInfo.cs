using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// A single 4-byte handle-type mask after the header, padded to 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExternalFenceInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public VkExternalFenceHandleTypeFlags HandleType = VkExternalFenceHandleTypeFlags.None;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalFenceInfo"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalFenceInfo()
    {
        // HandleType starts as None, so the caller must choose a fence handle type before
        // querying.
        sType = VkStructureType.PhysicalDeviceExternalFenceInfo;
    }
}

using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// A single 4-byte semaphore handle-type mask at 16, padded to 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExternalSemaphoreInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public VkExternalSemaphoreHandleTypeFlags HandleType = VkExternalSemaphoreHandleTypeFlags.None;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalSemaphoreInfo"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalSemaphoreInfo()
    {
        // HandleType starts as None, so a caller must set it before passing the struct.
        sType = VkStructureType.PhysicalDeviceExternalSemaphoreInfo;
    }
}

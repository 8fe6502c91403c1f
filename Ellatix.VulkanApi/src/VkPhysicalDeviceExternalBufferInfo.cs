using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Create flags, usage and handle type are three 4-byte values at 16, 20 and 24, padded to 32
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceExternalBufferInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public VkBufferCreateFlags Flags = VkBufferCreateFlags.None;
    [FieldOffset(20)] public VkBufferUsageFlags Usage = VkBufferUsageFlags.None;
    /// <summary>
    /// With HandleType still None the query names no handle type, so the caller must set it before
    /// asking.
    /// </summary>
    [FieldOffset(24)] public VkExternalMemoryHandleTypeFlags HandleType = VkExternalMemoryHandleTypeFlags.None;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalBufferInfo"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalBufferInfo()
    {
        // The constructor sets only the tag; flags, usage and handle type stay None until
        // assigned.
        sType = VkStructureType.PhysicalDeviceExternalBufferInfo;
    }
}

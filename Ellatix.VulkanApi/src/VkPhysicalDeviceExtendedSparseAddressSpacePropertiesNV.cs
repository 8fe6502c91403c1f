/*
 * Mirrors the native sparse address space properties structure at fixed offsets. The constructor
 * sets sType, and the size, image usage and buffer usage fields start at zero or None.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceExtendedSparseAddressSpacePropertiesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// This field fills offsets 16 to 23, so the two flag fields follow at 24 and 28 and fill the
    /// 32 bytes exactly.
    /// </summary>
    [FieldOffset(16)] public ByteSize64 ExtendedSparseAddressSpaceSize = default;
    [FieldOffset(24)] public VkImageUsageFlags ExtendedSparseImageUsageFlags = VkImageUsageFlags.None;
    [FieldOffset(28)] public VkBufferUsageFlags ExtendedSparseBufferUsageFlags = VkBufferUsageFlags.None;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExtendedSparseAddressSpacePropertiesNV"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExtendedSparseAddressSpacePropertiesNV()
    {
        sType = VkStructureType.PhysicalDeviceExtendedSparseAddressSpacePropertiesNV;
    }
}

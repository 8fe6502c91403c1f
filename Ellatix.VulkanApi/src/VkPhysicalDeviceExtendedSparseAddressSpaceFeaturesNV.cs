using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// One 4-byte flag after the 16-byte header, padded to 24 for pointer alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExtendedSparseAddressSpaceFeaturesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 ExtendedSparseAddressSpace = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExtendedSparseAddressSpaceFeaturesNV"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExtendedSparseAddressSpaceFeaturesNV()
    {
        // Only the tag is set; the chain pointer stays null unless the caller links further
        // structs.
        sType = VkStructureType.PhysicalDeviceExtendedSparseAddressSpaceFeaturesNV;
    }
}

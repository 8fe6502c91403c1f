using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The 64-bit alignment value at 16 ends the struct exactly at 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExternalMemoryHostPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public ByteSize64 MinImportedHostPointerAlignment = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalMemoryHostPropertiesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalMemoryHostPropertiesEXT()
    {
        // The alignment reads zero until the driver writes it, so zero means not yet queried.
        sType = VkStructureType.PhysicalDeviceExternalMemoryHostPropertiesEXT;
    }
}

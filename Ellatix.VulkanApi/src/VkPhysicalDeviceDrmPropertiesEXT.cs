using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Explicit offsets and a 56-byte size mirror the native layout; the driver reads and writes raw
/// memory here, so any moved or resized field corrupts the chain.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkPhysicalDeviceDrmPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 HasPrimary = default;
    [FieldOffset(20)] public Bool32 HasRender = default;
    /// <summary>
    /// The four device numbers are 64-bit, so they start at offset 24 right after the two 4-byte
    /// flags.
    /// </summary>
    [FieldOffset(24)] public long PrimaryMajor = 0;
    [FieldOffset(32)] public long PrimaryMinor = 0;
    [FieldOffset(40)] public long RenderMajor = 0;
    [FieldOffset(48)] public long RenderMinor = 0;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceDrmPropertiesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceDrmPropertiesEXT()
    {
        sType = VkStructureType.PhysicalDeviceDrmPropertiesEXT;
    }
}

/*
 * Holds two 4444-format feature flags at offsets 16 and 20 after the header, 24 bytes in all.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_EXT_4444_formats
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPhysicalDevice4444FormatsFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDevice4444FormatsFeaturesEXT.FormatA4R4G4B4"/>
    [FieldOffset(16)] public Bool32 FormatA4R4G4B4;

    /// <inheritdoc cref="VkPhysicalDevice4444FormatsFeaturesEXT.FormatA4B4G4R4"/>
    [FieldOffset(20)] public Bool32 FormatA4B4G4R4;

    /// <summary>
    /// Both flags start at zero. sType is set last, and being readonly it cannot change afterwards.
    /// </summary>
    public VkPhysicalDevice4444FormatsFeaturesEXT()
    {
        Next = null;
        FormatA4R4G4B4 = default;
        FormatA4B4G4R4 = default;
        sType = VkStructureType.PhysicalDevice4444FormatsFeaturesEXT;
    }
}

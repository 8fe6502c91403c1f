/*
 * Holds one ASTC decode feature flag at offset 16 after the sType and Next header, padded to 24
 * bytes.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_EXT_astc_decode_mode
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPhysicalDeviceAstcDecodeFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDeviceAstcDecodeFeaturesEXT.DecodeModeSharedExponent"/>
    [FieldOffset(16)] public Bool32 DecodeModeSharedExponent;

    /// <summary>
    /// The flag starts at zero, which is false.
    /// </summary>
    public VkPhysicalDeviceAstcDecodeFeaturesEXT()
    {
        Next = null;
        DecodeModeSharedExponent = default;
        sType = VkStructureType.PhysicalDeviceAstcDecodeFeaturesEXT;
    }
}

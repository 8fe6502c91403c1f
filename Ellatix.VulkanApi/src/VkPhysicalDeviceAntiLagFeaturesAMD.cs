/*
 * Holds one anti-lag feature flag at offset 16, padded to a 24-byte record.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_AMD_anti_lag
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPhysicalDeviceAntiLagFeaturesAMD
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDeviceAntiLagFeaturesAMD.AntiLag"/>
    [FieldOffset(16)] public Bool32 AntiLag;

    /// <summary>
    /// The flag starts at zero.
    /// </summary>
    public VkPhysicalDeviceAntiLagFeaturesAMD()
    {
        Next = null;
        AntiLag = default;
        sType = VkStructureType.PhysicalDeviceAntiLagFeaturesAMD;
    }
}

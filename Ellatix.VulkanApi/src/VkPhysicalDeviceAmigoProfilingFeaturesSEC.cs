/*
 * Holds a single Bool32 feature flag at offset 16 after the header, with 4 bytes of padding, for
 * 24 bytes in all.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_SEC_amigo_profiling
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPhysicalDeviceAmigoProfilingFeaturesSEC
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDeviceAmigoProfilingFeaturesSEC.AmigoProfiling"/>
    [FieldOffset(16)] public Bool32 AmigoProfiling;

    /// <summary>
    /// The flag starts at zero.
    /// </summary>
    public VkPhysicalDeviceAmigoProfilingFeaturesSEC()
    {
        Next = null;
        AmigoProfiling = default;
        sType = VkStructureType.PhysicalDeviceAmigoProfilingFeaturesSEC;
    }
}

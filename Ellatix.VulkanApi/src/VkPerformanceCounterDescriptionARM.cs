/*
 * Describes a performance counter with 4-byte flags at offset 16 and a 256-byte name buffer at
 * offset 20. That makes 20 + 256 = 276 bytes, rounded up to 280 for 8-byte alignment.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_ARM_performance_counters_by_region
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=280)]
public unsafe struct VkPerformanceCounterDescriptionARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceCounterDescriptionARM.Flags"/>
    [FieldOffset(16)] public VkFlags Flags;

    /// <inheritdoc cref="VkPerformanceCounterDescriptionARM.Name"/>
    [FieldOffset(20)] public fixed byte Name[256];

    /// <summary>
    /// The constructor sets only the header and Flags. It does not write the Name buffer.
    /// </summary>
    public VkPerformanceCounterDescriptionARM()
    {
        Next = null;
        Flags = default;
        sType = VkStructureType.PerformanceCounterDescriptionARM;
    }
}

/*
 * Identifies one performance counter by an integer ID at offset 16. Four bytes of padding after
 * the ID round the record up to 24 bytes.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_ARM_performance_counters_by_region
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPerformanceCounterARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceCounterARM.CounterID"/>
    [FieldOffset(16)] public int CounterID;

    /// <summary>
    /// The counter ID starts at 0.
    /// </summary>
    public VkPerformanceCounterARM()
    {
        Next = null;
        CounterID = 0;
        sType = VkStructureType.PerformanceCounterARM;
    }
}

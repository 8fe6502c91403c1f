/*
 * Names the kind of performance configuration to acquire. The 4-byte type at offset 16 is followed
 * by 4 bytes of padding that round the record up to 24 bytes.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_INTEL_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPerformanceConfigurationAcquireInfoINTEL
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceConfigurationAcquireInfoINTEL.Type"/>
    [FieldOffset(16)] public VkPerformanceConfigurationTypeINTEL Type;

    public VkPerformanceConfigurationAcquireInfoINTEL()
    {
        Next = null;
        // Type defaults to CommandQueueMetricsDiscoveryActivatedINTEL, the only value this record
        // can select without the caller setting it.
        Type = VkPerformanceConfigurationTypeINTEL.CommandQueueMetricsDiscoveryActivatedINTEL;
        sType = VkStructureType.PerformanceConfigurationAcquireInfoINTEL;
    }
}

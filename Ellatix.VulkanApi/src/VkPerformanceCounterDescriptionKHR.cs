/*
 * Describes a performance counter with flags and three 256-byte text buffers, for the name,
 * category and description. The buffers start at offsets 20, 276 and 532, the last one ends at
 * 788, and the size rounds up to 792.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=792)]
public unsafe struct VkPerformanceCounterDescriptionKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceCounterDescriptionKHR.Flags"/>
    [FieldOffset(16)] public VkPerformanceCounterDescriptionFlagsKHR Flags;

    /// <inheritdoc cref="VkPerformanceCounterDescriptionKHR.Name"/>
    [FieldOffset(20)] public fixed byte Name[256];

    /// <inheritdoc cref="VkPerformanceCounterDescriptionKHR.Category"/>
    [FieldOffset(276)] public fixed byte Category[256];

    /// <inheritdoc cref="VkPerformanceCounterDescriptionKHR.Description"/>
    [FieldOffset(532)] public fixed byte Description[256];

    /// <summary>
    /// Only the header and Flags are set here. None of the three text buffers is written by this
    /// constructor.
    /// </summary>
    public VkPerformanceCounterDescriptionKHR()
    {
        Next = null;
        Flags = VkPerformanceCounterDescriptionFlagsKHR.None;
        sType = VkStructureType.PerformanceCounterDescriptionKHR;
    }
}

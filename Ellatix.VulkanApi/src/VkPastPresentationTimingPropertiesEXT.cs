/*
 * Receives past presentation timing results in a 48-byte record with the usual header. It holds
 * two 8-byte counters, then a 4-byte count paired with a pointer at offset 40 to an array of
 * 72-byte VkPastPresentationTimingEXT records.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_EXT_present_timing
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=48)]
public unsafe struct VkPastPresentationTimingPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPastPresentationTimingPropertiesEXT.TimingPropertiesCounter"/>
    [FieldOffset(16)] public nint TimingPropertiesCounter;

    /// <inheritdoc cref="VkPastPresentationTimingPropertiesEXT.TimeDomainsCounter"/>
    [FieldOffset(24)] public nint TimeDomainsCounter;

    /// <inheritdoc cref="VkPastPresentationTimingPropertiesEXT.PresentationTimingCount"/>
    [FieldOffset(32)] public int PresentationTimingCount;

    /// <inheritdoc cref="VkPastPresentationTimingPropertiesEXT.PresentationTimings"/>
    [FieldOffset(40)] public VkPastPresentationTimingEXT* PresentationTimings;

    /// <summary>
    /// Starts as an empty pair of a zero count and a null array. For example, an array of 3 timing
    /// records spans 3 × 72 = 216 bytes and goes with a count of 3.
    /// </summary>
    public VkPastPresentationTimingPropertiesEXT()
    {
        Next = null;
        TimingPropertiesCounter = 0;
        TimeDomainsCounter = 0;
        PresentationTimingCount = 0;
        PresentationTimings = null;
        sType = VkStructureType.PastPresentationTimingPropertiesEXT;
    }
}

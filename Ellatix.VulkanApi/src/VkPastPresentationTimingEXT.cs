/*
 * Reports timing for one past presentation as a 72-byte record: the sType and Next header, then
 * identifiers, a time domain and a pointer to per-stage times. The offsets assume 8-byte pointers
 * and 8-byte nint. Four bytes of padding follow each of sType, PresentStageCount and TimeDomain,
 * so that each following 8-byte field stays 8-aligned.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_EXT_present_timing
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=72)]
public unsafe struct VkPastPresentationTimingEXT
{
    /// <summary>
    /// Readonly, so only the constructor can set it, and internal, so only this library can see it.
    /// Vulkan reads this value to tell which structure it has been given.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// Points to the next structure in a Vulkan chain. A null value ends the chain here.
    /// </summary>
    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPastPresentationTimingEXT.PresentId"/>
    [FieldOffset(16)] public nint PresentId;

    /// <inheritdoc cref="VkPastPresentationTimingEXT.TargetTime"/>
    [FieldOffset(24)] public nint TargetTime;

    /// <inheritdoc cref="VkPastPresentationTimingEXT.PresentStageCount"/>
    [FieldOffset(32)] public int PresentStageCount;

    /// <inheritdoc cref="VkPastPresentationTimingEXT.PresentStages"/>
    [FieldOffset(40)] public VkPresentStageTimeEXT* PresentStages;

    /// <inheritdoc cref="VkPastPresentationTimingEXT.TimeDomain"/>
    [FieldOffset(48)] public VkTimeDomainKHR TimeDomain;

    /// <inheritdoc cref="VkPastPresentationTimingEXT.TimeDomainId"/>
    [FieldOffset(56)] public nint TimeDomainId;

    /// <inheritdoc cref="VkPastPresentationTimingEXT.ReportComplete"/>
    [FieldOffset(64)] public Bool32 ReportComplete;

    public VkPastPresentationTimingEXT()
    {
        Next = null;
        PresentId = 0;
        TargetTime = 0;
        PresentStageCount = 0;
        // A zero count with a null array form a consistent empty pair; PresentStageCount gives the
        // number of elements PresentStages points to.
        PresentStages = null;
        TimeDomain = VkTimeDomainKHR.DeviceKHR;
        TimeDomainId = 0;
        ReportComplete = default;
        // sType is assigned last. A value created with default instead of new() skips this
        // constructor and keeps sType at zero.
        sType = VkStructureType.PastPresentationTimingEXT;
    }
}

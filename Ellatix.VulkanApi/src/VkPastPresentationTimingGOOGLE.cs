/*
 * Holds the timing of one past presentation as a 40-byte native record. It has a 4-byte present
 * ID, then 4 bytes of padding, then four 8-byte time values at offsets 8, 16, 24 and 32.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_GOOGLE_display_timing
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=40)]
public struct VkPastPresentationTimingGOOGLE
{
    /// <inheritdoc cref="VkPastPresentationTimingGOOGLE.PresentID"/>
    [FieldOffset(0)] public int PresentID;

    /// <inheritdoc cref="VkPastPresentationTimingGOOGLE.DesiredPresentTime"/>
    [FieldOffset(8)] public nint DesiredPresentTime;

    /// <inheritdoc cref="VkPastPresentationTimingGOOGLE.ActualPresentTime"/>
    [FieldOffset(16)] public nint ActualPresentTime;

    /// <inheritdoc cref="VkPastPresentationTimingGOOGLE.EarliestPresentTime"/>
    [FieldOffset(24)] public nint EarliestPresentTime;

    /// <inheritdoc cref="VkPastPresentationTimingGOOGLE.PresentMargin"/>
    [FieldOffset(32)] public nint PresentMargin;

    /// <summary>
    /// The ID and all four time values start at zero.
    /// </summary>
    public VkPastPresentationTimingGOOGLE()
    {
        PresentID = 0;
        DesiredPresentTime = 0;
        ActualPresentTime = 0;
        EarliestPresentTime = 0;
        PresentMargin = 0;
    }
}

/*
 * Selects which swapchain's past presentation timing to request, and with which flags, in a
 * 32-byte record. The header fills offsets 0 to 15, the flags sit at 16, and the 8-byte swapchain
 * handle sits at 24 after 4 bytes of padding.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_EXT_present_timing
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=32)]
public unsafe struct VkPastPresentationTimingInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPastPresentationTimingInfoEXT.Flags"/>
    [FieldOffset(16)] public VkPastPresentationTimingFlagsEXT Flags;

    /// <inheritdoc cref="VkPastPresentationTimingInfoEXT.Swapchain"/>
    [FieldOffset(24)] public VkSwapchainKHR Swapchain;

    /// <summary>
    /// Starts with no flags and a null swapchain handle.
    /// </summary>
    public VkPastPresentationTimingInfoEXT()
    {
        Next = null;
        Flags = VkPastPresentationTimingFlagsEXT.None;
        Swapchain = default;
        sType = VkStructureType.PastPresentationTimingInfoEXT;
    }
}

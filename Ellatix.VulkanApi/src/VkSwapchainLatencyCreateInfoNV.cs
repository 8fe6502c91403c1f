/*
 * Mirrors the Vulkan swapchain creation extension structure with one switch for latency mode,
 * linked into a swapchain create info through its Next chain.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainLatencyCreateInfoNV</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkSwapchainLatencyCreateInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainLatencyCreateInfoNV;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Bool32 takes four bytes at offset 16, and the declared size of 24 pads the rest.
    /// </summary>
    [FieldOffset(16)] public Bool32 LatencyModeEnable = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainLatencyCreateInfoNV" />. </summary>
    public unsafe VkSwapchainLatencyCreateInfoNV()
    {
    }
    #pragma warning restore CS8618
}

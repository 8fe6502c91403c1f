/*
 * Mirrors the Vulkan swapchain creation extension structure with one switch that turns on the
 * present barrier, linked into a swapchain create info through Next.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainPresentBarrierCreateInfoNV</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkSwapchainPresentBarrierCreateInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainPresentBarrierCreateInfoNV;
    /// <summary>
    /// Offset 8 rather than 4 keeps the pointer eight-byte aligned after the four-byte tag.
    /// </summary>
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 PresentBarrierEnable = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainPresentBarrierCreateInfoNV" />. </summary>
    public unsafe VkSwapchainPresentBarrierCreateInfoNV()
    {
    }
    #pragma warning restore CS8618
}

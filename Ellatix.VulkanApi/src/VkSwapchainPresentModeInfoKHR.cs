/*
 * Mirrors the Vulkan present-time structure that picks a present mode for each presented
 * swapchain, through a count and an array pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainPresentModeInfoKHR</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkSwapchainPresentModeInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainPresentModeInfoKHR;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Number of entries at PresentModes, one per presented swapchain; four padding bytes follow so
    /// the pointer lands on offset 24.
    /// </summary>
    [FieldOffset(16)] public int SwapchainCount = 0;
    [FieldOffset(24)] public VkPresentModeKHR* PresentModes = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainPresentModeInfoKHR" />. </summary>
    public VkSwapchainPresentModeInfoKHR()
    {
    }
    #pragma warning restore CS8618
}

/*
 * Mirrors the Vulkan swapchain creation structure that sets how presented images are scaled and
 * where they are anchored along the X and Y axes when sizes differ.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainPresentScalingCreateInfoKHR</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkSwapchainPresentScalingCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainPresentScalingCreateInfoKHR;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Three four-byte flag fields fill offsets 16 to 27; 16 + 3 × 4 = 28, rounded up to the
    /// declared 32 bytes.
    /// </summary>
    [FieldOffset(16)] public VkPresentScalingFlagsKHR ScalingBehavior = default;
    [FieldOffset(20)] public VkPresentGravityFlagsKHR PresentGravityX = default;
    [FieldOffset(24)] public VkPresentGravityFlagsKHR PresentGravityY = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainPresentScalingCreateInfoKHR" />. </summary>
    public VkSwapchainPresentScalingCreateInfoKHR()
    {
    }
    #pragma warning restore CS8618
}

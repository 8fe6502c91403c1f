/*
 * Mirrors the Vulkan swapchain creation structure listing the present modes a swapchain may later
 * switch between, as a count and an array pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainPresentModesCreateInfoKHR</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkSwapchainPresentModesCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainPresentModesCreateInfoKHR;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Counts the entries at PresentModes; the four bytes from 20 to 23 are padding so the pointer
    /// lands on offset 24.
    /// </summary>
    [FieldOffset(16)] public int PresentModeCount = 0;
    [FieldOffset(24)] public VkPresentModeKHR* PresentModes = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainPresentModesCreateInfoKHR" />. </summary>
    public VkSwapchainPresentModesCreateInfoKHR()
    {
    }
    #pragma warning restore CS8618
}

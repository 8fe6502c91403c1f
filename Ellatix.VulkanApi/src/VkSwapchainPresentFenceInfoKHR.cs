/*
 * Mirrors the Vulkan present-time structure that assigns one fence per presented swapchain;
 * SwapchainCount and Fences together describe that array.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainPresentFenceInfoKHR</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkSwapchainPresentFenceInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainPresentFenceInfoKHR;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Number of VkFence values Fences points to, one per swapchain of the present request this
    /// extends; zero with a null pointer means no fences.
    /// </summary>
    [FieldOffset(16)] public int SwapchainCount = 0;
    [FieldOffset(24)] public VkFence* Fences = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainPresentFenceInfoKHR" />. </summary>
    public VkSwapchainPresentFenceInfoKHR()
    {
    }
    #pragma warning restore CS8618
}

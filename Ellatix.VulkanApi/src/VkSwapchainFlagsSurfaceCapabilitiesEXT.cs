/*
 * Mirrors the Vulkan surface capabilities structure that reports which swapchain creation flags a
 * surface supports; the implementation writes SwapchainSupportedFlags when the struct is chained
 * into a capabilities query.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainFlagsSurfaceCapabilitiesEXT</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkSwapchainFlagsSurfaceCapabilitiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainFlagsSurfaceCapabilitiesEXT;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Starts as zero, so a query that never fills it reads as no flags supported.
    /// </summary>
    [FieldOffset(16)] public VkSwapchainCreateFlagsKHR SwapchainSupportedFlags = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainFlagsSurfaceCapabilitiesEXT" />. </summary>
    public unsafe VkSwapchainFlagsSurfaceCapabilitiesEXT()
    {
    }
    #pragma warning restore CS8618
}

/*
 * Mirrors the Vulkan swapchain creation extension structure that carries one local dimming switch,
 * laid out byte for byte so it can be linked into a creation chain through Next.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainDisplayNativeHdrCreateInfoAMD</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkSwapchainDisplayNativeHdrCreateInfoAMD
{
    /// <summary>
    /// The tag is set only by this field initializer, so build instances with new(); a default
    /// value skips the initializer and leaves the tag zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainDisplayNativeHdrCreateInfoAMD;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 LocalDimmingEnable = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainDisplayNativeHdrCreateInfoAMD" />. </summary>
    public unsafe VkSwapchainDisplayNativeHdrCreateInfoAMD()
    {
    }
    #pragma warning restore CS8618
}

/*
 * Mirrors the Vulkan structure that reports a swapchain's refresh duration and refresh interval,
 * filled in by the implementation when queried.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainTimingPropertiesEXT</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkSwapchainTimingPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainTimingPropertiesEXT;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Next at 8 and two eight-byte values at 16 and 24 make up the declared 32 bytes.
    /// </summary>
    [FieldOffset(16)] public nint RefreshDuration = 0;
    [FieldOffset(24)] public nint RefreshInterval = 0;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainTimingPropertiesEXT" />. </summary>
    public unsafe VkSwapchainTimingPropertiesEXT()
    {
    }
    #pragma warning restore CS8618
}

/*
 * Mirrors the Vulkan structure that lists the time domains a swapchain supports, as two arrays
 * addressed by TimeDomains and TimeDomainIds.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkSwapchainTimeDomainPropertiesEXT</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkSwapchainTimeDomainPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.SwapchainTimeDomainPropertiesEXT;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// One count sizes both arrays, so each pointer must address at least this many elements; four
    /// bytes of padding follow before offset 24.
    /// </summary>
    [FieldOffset(16)] public int TimeDomainCount = 0;
    [FieldOffset(24)] public VkTimeDomainKHR* TimeDomains = default;
    [FieldOffset(32)] public nint* TimeDomainIds = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkSwapchainTimeDomainPropertiesEXT" />. </summary>
    public VkSwapchainTimeDomainPropertiesEXT()
    {
    }
    #pragma warning restore CS8618
}

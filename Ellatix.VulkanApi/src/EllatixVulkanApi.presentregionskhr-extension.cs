using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure describing regions that have changed in the presentable images of a swapchain</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPresentRegionsKHR
{
    /// <summary>
    /// Readonly tag set only by the constructor.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the swapchain count for the present operation</summary>
    [FieldOffset(16)] public int SwapchainCount;

    /// <summary>a pointer to an array of <c>swapchainCount</c> <c>VkPresentRegionKHR</c> values. Each entry in this array identifies rectangles that have changed in the presentable image of the same index in <c>VkPresentInfoKHR::pSwapchains</c> since the last time an image was presented on the corresponding swapchain</summary>
    [FieldOffset(24)] public unsafe VkPresentRegionKHR* Regions;

    /// <summary>Initializes a new instance of the <see cref="VkPresentRegionsKHR" /> struct.</summary>
    public unsafe VkPresentRegionsKHR()
    {
        Next = default(void*);
        // Regions must hold SwapchainCount entries, matched by index to the swapchains being
        // presented.
        SwapchainCount = default(int);
        Regions = default(VkPresentRegionKHR*);
        sType = VkStructureType.PresentRegionsKHR;
    }
}

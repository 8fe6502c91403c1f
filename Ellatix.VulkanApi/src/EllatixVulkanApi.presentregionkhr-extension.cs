using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure describing parameters of a queue presentation for a single swapchain's present region</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkPresentRegionKHR
{
    /// <summary>the number of rectangles in <c>pRectangles</c></summary>
    [FieldOffset(0)] public int RectangleCount;

    /// <summary>Null or pointer to an array of VkRectLayerKHR rectangles describing a region of the presentable image of the corresponding element of <c>VkPresentInfoKHR::pSwapchains</c> that changed since the last image presented to the same <c>VkSwapchainKHR</c>. Rectangles in <c>pRectangles</c> are relative to <c>VkSwapchainCreateInfoKHR::imageExtent</c> for the <c>VkSwapchainKHR</c> object</summary>
    [FieldOffset(8)] public unsafe VkRectLayerKHR* Rectangles;

    /// <summary>Initializes a new instance of the <see cref="VkPresentRegionKHR" /> struct.</summary>
    public unsafe VkPresentRegionKHR()
    {
        // This record has no tag or Next pointer, since it is used only as an array element; the
        // 4-byte count is padded so the pointer sits at offset 8.
        RectangleCount = default(int);
        Rectangles = default(VkRectLayerKHR*);
    }
}

/*
 * Native swapchain creation parameters, laid out for 8-byte pointers and handles: 4-byte fields
 * pack between the handles at 24 and 96 and the pointer at 72, with padding after sType, Flags and
 * QueueFamilyIndexCount.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 104)]
public partial struct VkSwapchainCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSwapchainCreateFlagsKHR Flags;
    [FieldOffset(24)] public VkSurfaceKHR Surface;
    [FieldOffset(32)] public int MinImageCount;
    [FieldOffset(36)] public VkFormat ImageFormat;
    [FieldOffset(40)] public VkColorSpaceKHR ImageColorSpace;
    [FieldOffset(44)] public VkExtent2D ImageExtent;
    [FieldOffset(52)] public int ImageArrayLayers;
    [FieldOffset(56)] public VkImageUsageFlags ImageUsage;
    [FieldOffset(60)] public VkSharingMode ImageSharingMode;
    [FieldOffset(64)] public int QueueFamilyIndexCount;
    /// <summary>
    /// Must point to QueueFamilyIndexCount indices that stay in place during the call; Vulkan reads
    /// them only when ImageSharingMode is concurrent.
    /// </summary>
    [FieldOffset(72)] public unsafe int* QueueFamilyIndices;
    [FieldOffset(80)] public VkSurfaceTransformFlagsKHR PreTransform;
    [FieldOffset(84)] public VkCompositeAlphaFlagsKHR CompositeAlpha;
    [FieldOffset(88)] public VkPresentModeKHR PresentMode;
    [FieldOffset(92)] public Bool32 Clipped;
    /// <summary>
    /// The swapchain being replaced, or a null handle when none is replaced.
    /// </summary>
    [FieldOffset(96)] public VkSwapchainKHR OldSwapchain;

    public VkSwapchainCreateInfoKHR()
    {
        sType = VkStructureType.SwapchainCreateInfoKHR;
    }
}

/*
 * A 40-byte native block naming a swapchain and a list of image indices to release. The
 * constructor sets the type tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkReleaseSwapchainImagesInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSwapchainKHR Swapchain;
    /// <summary>
    /// The number of int entries that ImageIndices points to. The struct only stores the pointer,
    /// so the caller keeps that memory valid.
    /// </summary>
    [FieldOffset(24)] public int ImageIndexCount;
    [FieldOffset(32)] public unsafe int* ImageIndices;

    public VkReleaseSwapchainImagesInfoKHR()
    {
        sType = VkStructureType.ReleaseSwapchainImagesInfoKHR;
    }
}

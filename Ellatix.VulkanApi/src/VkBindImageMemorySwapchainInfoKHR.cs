/*
 * An extension record pointing an image bind at a swapchain and one of its images by index; the
 * handle sits at 16 and the index at 24.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkBindImageMemorySwapchainInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkSwapchainKHR Swapchain;

    /// <summary>UInt32.</summary>
    [FieldOffset(24)] public int ImageIndex;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindImageMemorySwapchainInfoKHR()
    {
        Next = default(void*);
        Swapchain = default(VkSwapchainKHR);
        // The index is UInt32 natively, so values above int.MaxValue read as negative in C#;
        // 0xFFFFFFFF shows as -1.
        ImageIndex = 0;
        sType = VkStructureType.BindImageMemorySwapchainInfoKHR;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure describing parameters of a queue presentation</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPresentInfoKHR
{
    /// <summary>
    /// Readonly tag set only by the constructor; the record is 64 bytes with four pointers at
    /// offsets 24, 40, 48 and 56.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the number of semaphores to wait for before issuing the present request</summary>
    [FieldOffset(16)] public int WaitSemaphoreCount;

    /// <summary>Null or a pointer to an array of VkSemaphore objects with `waitSemaphoreCount` entries, and specifies the semaphores to wait for before issuing the present request</summary>
    [FieldOffset(24)] public unsafe VkSemaphore* WaitSemaphores;

    /// <summary>the number of swapchains being presented to by this command</summary>
    [FieldOffset(32)] public int SwapchainCount;

    /// <summary>a pointer to an array of <c>swapchainCount</c> <c>VkSwapchainKHR</c> handles</summary>
    [FieldOffset(40)] public unsafe VkSwapchainKHR* Swapchains;

    /// <summary>a pointer to an array of indices into the array of each swapchain's presentable images, with <c>swapchainCount</c> entries. Each entry in this array identifies the image to present on the corresponding entry in the <c>pSwapchains</c> array</summary>
    [FieldOffset(48)] public unsafe int* ImageIndices;

    /// <summary>Null or pointer to an array of <c>VkResult</c> typed elements with <c>swapchainCount</c> entries</summary>
    [FieldOffset(56)] public unsafe VkResult* Results;

    /// <summary>Initializes a new instance of the <see cref="VkPresentInfoKHR" /> struct.</summary>
    public unsafe VkPresentInfoKHR()
    {
        Next = default(void*);
        WaitSemaphoreCount = default(int);
        WaitSemaphores = default(VkSemaphore*);
        // Swapchains, ImageIndices and Results all hold SwapchainCount entries, one per swapchain
        // in the same order: with 2 swapchains, ImageIndices[1] picks the image for Swapchains[1].
        // Results may stay null, and WaitSemaphores must hold WaitSemaphoreCount handles.
        SwapchainCount = default(int);
        Swapchains = default(VkSwapchainKHR*);
        ImageIndices = default(int*);
        Results = default(VkResult*);
        sType = VkStructureType.PresentInfoKHR;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying the earliest presentation time for each presented image</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPresentTimesInfoGOOGLE
{
    /// <summary>
    /// Readonly tag set only by the constructor.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the number of swapchains being presented to by this command and the number of times described in the <c>pTimes</c> array</summary>
    [FieldOffset(16)] public int SwapchainCount;

    /// <summary>an array of <c>VkPresentTimeGOOGLE</c> structures</summary>
    [FieldOffset(24)] public unsafe VkPresentTimeGOOGLE* Times;

    /// <summary>Initializes a new instance of the <see cref="VkPresentTimesInfoGOOGLE" /> struct.</summary>
    public unsafe VkPresentTimesInfoGOOGLE()
    {
        Next = default(void*);
        // Times must hold SwapchainCount entries, one per swapchain presented.
        SwapchainCount = default(int);
        Times = default(VkPresentTimeGOOGLE*);
        sType = VkStructureType.PresentTimesInfoGOOGLE;
    }
}

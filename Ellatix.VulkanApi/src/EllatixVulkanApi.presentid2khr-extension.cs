using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure holding the presentID</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPresentId2KHR
{
    /// <summary>
    /// The tag is readonly and set only by the constructor.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the number of presentID entries in <c>pPresentIds</c></summary>
    [FieldOffset(16)] public int SwapchainCount;

    /// <summary>a pointer to an array presentID values to use for each swapchain. The actual presentID values to use for each swapchain are given by <c>pPresentIds</c>[i] if i &lt; swapchainCount or 0 if there is no corresponding element in <c>pPresentIds</c></summary>
    [FieldOffset(24)] public unsafe nint* PresentIds;

    /// <summary>Initializes a new instance of the <see cref="VkPresentId2KHR" /> struct.</summary>
    public unsafe VkPresentId2KHR()
    {
        Next = default(void*);
        SwapchainCount = default(int);
        // PresentIds is an array of nint values read one per swapchain; if i is at least
        // SwapchainCount, the id is taken as 0. With a count of 2, entries 0 and 1 are read.
        PresentIds = default(nint*);
        sType = VkStructureType.PresentId2KHR;
    }
}

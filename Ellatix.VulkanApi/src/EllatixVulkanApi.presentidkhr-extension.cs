using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure holding the presentID</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPresentIdKHR
{
    /// <summary>
    /// Same layout as VkPresentId2KHR; only the tag differs, so the two cannot be swapped without
    /// changing sType.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the number of presentID entries in pPresentIds</summary>
    [FieldOffset(16)] public int SwapchainCount;

    /// <summary>a pointer to an array presentID values to use for each swapchain. The actual presentID values to use for swapchain are given by <c>pPresentIds</c>[i] if i &lt; swapchainCount or 0 if there is no corresponding element in <c>pPresentIds</c></summary>
    [FieldOffset(24)] public unsafe nint* PresentIds;

    /// <summary>Initializes a new instance of the <see cref="VkPresentIdKHR" /> struct.</summary>
    public unsafe VkPresentIdKHR()
    {
        Next = default(void*);
        SwapchainCount = default(int);
        // The nint entries are 8 bytes each on a 64-bit process; PresentIds must hold
        // SwapchainCount of them.
        PresentIds = default(nint*);
        sType = VkStructureType.PresentIdKHR;
    }
}

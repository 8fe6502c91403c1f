using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure indicating the ID of the image to wait for</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPresentWait2InfoKHR
{
    /// <summary>
    /// Readonly tag set only by the constructor.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>indicates the ID of the image to wait to be presented</summary>
    [FieldOffset(16)] public nint PresentId;

    /// <summary>how long to wait before timing out</summary>
    [FieldOffset(24)] public nint Timeout;

    /// <summary>Initializes a new instance of the <see cref="VkPresentWait2InfoKHR" /> struct.</summary>
    public unsafe VkPresentWait2InfoKHR()
    {
        Next = default(void*);
        // Timeout starts at zero here; it must be set before use to the wait time the caller
        // wants.
        PresentId = default(nint);
        Timeout = default(nint);
        sType = VkStructureType.PresentWait2InfoKHR;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure containing timing information parameters</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPresentTimingsInfoEXT
{
    /// <summary>
    /// The tag is readonly and set only by the constructor.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the number of presentation timing parameters</summary>
    [FieldOffset(16)] public int SwapchainCount;

    /// <summary>an array of presentation timing parameters</summary>
    [FieldOffset(24)] public unsafe VkPresentTimingInfoEXT* TimingInfos;

    /// <summary>Initializes a new instance of the <see cref="VkPresentTimingsInfoEXT" /> struct.</summary>
    public unsafe VkPresentTimingsInfoEXT()
    {
        Next = default(void*);
        // TimingInfos must hold SwapchainCount records, each built with new() so its own tag is
        // set.
        SwapchainCount = default(int);
        TimingInfos = default(VkPresentTimingInfoEXT*);
        sType = VkStructureType.PresentTimingsInfoEXT;
    }
}

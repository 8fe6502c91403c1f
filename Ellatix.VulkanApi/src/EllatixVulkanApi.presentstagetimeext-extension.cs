using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying the time at which particular stage was completed</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkPresentStageTimeEXT
{
    /// <summary>A set of VkPresentStageFlagBitsEXT values specifying that feedback is being reported for the given stages</summary>
    [FieldOffset(0)] public VkPresentStageFlagsEXT Stage;

    /// <summary>Absolute time in nanoseconds of when the stage was completed. Time domain for this value is defined by the timeDomain value returned by vkGetPastPresentationTimingEXT.</summary>
    [FieldOffset(8)] public nint Time;

    /// <summary>Initializes a new instance of the <see cref="VkPresentStageTimeEXT" /> struct.</summary>
    public VkPresentStageTimeEXT()
    {
        // This record has no tag; Stage at offset 0 is padded so that the 8-byte Time sits at
        // offset 8, for 16 bytes in all.
        Stage = default(VkPresentStageFlagsEXT);
        Time = default(nint);
    }
}

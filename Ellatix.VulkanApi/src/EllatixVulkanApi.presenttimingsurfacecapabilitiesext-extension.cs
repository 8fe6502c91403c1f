using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure containing information regarding presentation timing and queue operation feedback support</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPresentTimingSurfaceCapabilitiesEXT
{
    /// <summary>
    /// Readonly tag; the record is filled by a query call, so it must be created with new() first
    /// so the tag is correct before being passed.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>Indicates whether the presentation timing extension and queue operation feedback is supported for the surface's platform</summary>
    [FieldOffset(16)] public Bool32 PresentTimingSupported;

    /// <summary>Indicates whether using an absolute time for displaying a presentation is supported and that the presentation engine will accept it</summary>
    [FieldOffset(20)] public Bool32 PresentAtAbsoluteTimeSupported;

    /// <summary>Indicates whether using a relative time for displaying a presentation is supported and that the presentation engine will accept it</summary>
    [FieldOffset(24)] public Bool32 PresentAtRelativeTimeSupported;

    /// <summary>Bitmask with bits indicating which stage values are supported for feedback</summary>
    [FieldOffset(28)] public VkPresentStageFlagsEXT PresentStageQueries;

    /// <summary>Initializes a new instance of the <see cref="VkPresentTimingSurfaceCapabilitiesEXT" /> struct.</summary>
    public unsafe VkPresentTimingSurfaceCapabilitiesEXT()
    {
        Next = default(void*);
        // The three Bool32 flags and the stage mask are zeroed as the starting state, and the
        // query call fills them in.
        PresentTimingSupported = default(Bool32);
        PresentAtAbsoluteTimeSupported = default(Bool32);
        PresentAtRelativeTimeSupported = default(Bool32);
        PresentStageQueries = default(VkPresentStageFlagsEXT);
        sType = VkStructureType.PresentTimingSurfaceCapabilitiesEXT;
    }
}

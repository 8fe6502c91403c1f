using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure containing depth clip control creation info for the viewport(s)</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPipelineViewportDepthClipControlCreateInfoEXT
{
    /// <summary>
    /// Readonly tag set only by the constructor.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>selects the depth clip range to be [-wc,wc] or [0,wc]</summary>
    [FieldOffset(16)] public Bool32 NegativeOneToOne;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportDepthClipControlCreateInfoEXT" /> struct.</summary>
    public unsafe VkPipelineViewportDepthClipControlCreateInfoEXT()
    {
        Next = default(void*);
        // Bool32 zero selects the [0,wc] clip range; it must be set to a true value to choose
        // [-wc,wc].
        NegativeOneToOne = default(Bool32);
        sType = VkStructureType.PipelineViewportDepthClipControlCreateInfoEXT;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure containing depth clamp control creation info for a viewport</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineViewportDepthClampControlCreateInfoEXT
{
    /// <summary>
    /// The tag is readonly and only new() sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the method of deriving the minimum and maximum depth clamp range</summary>
    [FieldOffset(16)] public VkDepthClampModeEXT DepthClampMode;

    /// <summary>Null or pointer to a <c>VkDepthClampRangeEXT</c> structure used by the current mode</summary>
    [FieldOffset(24)] public unsafe VkDepthClampRangeEXT* DepthClampRange;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineViewportDepthClampControlCreateInfoEXT" /> struct.</summary>
    public unsafe VkPipelineViewportDepthClampControlCreateInfoEXT()
    {
        Next = default(void*);
        DepthClampMode = default(VkDepthClampModeEXT);
        // DepthClampRange may stay null; when set, the pointed-to range must outlive the call, and
        // it is read according to DepthClampMode.
        DepthClampRange = default(VkDepthClampRangeEXT*);
        sType = VkStructureType.PipelineViewportDepthClampControlCreateInfoEXT;
    }
}

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying required subgroup size of a pipeline shader stage</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPipelineShaderStageRequiredSubgroupSizeCreateInfo
{
    /// <summary>
    /// Readonly tag; only new() sets it, a default(...) instance keeps tag zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>an unsigned integer value specifying a required subgroup size</summary>
    [FieldOffset(16)] public int RequiredSubgroupSize;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineShaderStageRequiredSubgroupSizeCreateInfo" /> struct.</summary>
    public unsafe VkPipelineShaderStageRequiredSubgroupSizeCreateInfo()
    {
        Next = default(void*);
        // Zero is written here as the starting value; RequiredSubgroupSize must be assigned a real
        // size before the record is passed on.
        RequiredSubgroupSize = default(int);
        sType = VkStructureType.PipelineShaderStageRequiredSubgroupSizeCreateInfo;
    }
}

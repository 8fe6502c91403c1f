using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline stage</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPipelineShaderStageCreateInfo
{
    /// <summary>
    /// The tag is readonly and only the constructor sets it, so a default(...) or stack-zeroed
    /// instance has tag zero and no valid type.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>a bitmask of VkPipelineShaderStageCreateFlagBits specifying how the pipeline stage will be generated</summary>
    [FieldOffset(16)] public VkPipelineShaderStageCreateFlags Flags;

    /// <summary>a VkShaderStageFlagBits value specifying a single pipeline stage</summary>
    [FieldOffset(20)] public VkShaderStageFlags Stage;

    /// <summary>Null or a VkShaderModule object containing the shader code for this stage</summary>
    [FieldOffset(24)] public VkShaderModule Module;

    /// <summary>a pointer to a null-terminated UTF-8 string specifying the entry point name of the shader for this stage</summary>
    [FieldOffset(32)] public unsafe byte* Name;

    /// <summary>Null or pointer to <c>VkSpecializationInfo</c> structure</summary>
    [FieldOffset(40)] public unsafe VkSpecializationInfo* SpecializationInfo;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineShaderStageCreateInfo" /> struct.</summary>
    public unsafe VkPipelineShaderStageCreateInfo()
    {
        Next = default(void*);
        Flags = default(VkPipelineShaderStageCreateFlags);
        Stage = default(VkShaderStageFlags);
        Module = default(VkShaderModule);
        // Name points to a null-terminated UTF-8 string; that buffer is not owned by this record
        // and must stay pinned or unmanaged until the pipeline call returns.
        Name = default(byte*);
        // SpecializationInfo may stay null; when set, the pointed-to record must outlive the call
        // that consumes this stage.
        SpecializationInfo = default(VkSpecializationInfo*);
        sType = VkStructureType.PipelineShaderStageCreateInfo;
    }
}

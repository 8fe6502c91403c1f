using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkRayTracingPipelineCreateInfoNV.html">VkRayTracingPipelineCreateInfoNV</see> - 
/// Structure specifying parameters of a newly created ray tracing pipeline
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.RayTracingPipelineCreateInfoNV"/></li>
/// <li><see cref="Flags"/> <b>must</b> be a valid combination of <see cref="VkPipelineCreateFlags"/> values</li>
/// <li><see cref="Stages"/> <b>must</b> be a valid pointer to an array of <see cref="StageCount"/> valid <see cref="VkPipelineShaderStageCreateInfo"/> structures</li>
/// <li><see cref="Groups"/> <b>must</b> be a valid pointer to an array of <see cref="GroupCount"/> <see cref="VkRayTracingShaderGroupCreateInfoNV"/> structures</li>
/// <li><see cref="Layout"/> <b>must</b> be a valid <see cref="VkPipelineLayout"/> handle</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 80)]
public unsafe struct VkRayTracingPipelineCreateInfoNV
{
    /// <summary>
    /// The structure type of this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <c>NULL</c> or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public void* Next;

    /// <summary>
    /// A bitmask of <see cref="VkPipelineCreateFlags"/> specifying how the pipeline will be generated.
    /// </summary>
    [FieldOffset(16)] public VkPipelineCreateFlags Flags;

    /// <summary>
    /// The number of elements in <see cref="Stages"/>.
    /// </summary>
    [FieldOffset(20)] public int StageCount;

    /// <summary>
    /// A pointer to an array of <see cref="VkPipelineShaderStageCreateInfo"/> structs of length <see cref="StageCount"/> describing the set of the shader stages to be included in the pipeline.
    /// </summary>
    [FieldOffset(24)] public VkPipelineShaderStageCreateInfo* Stages;

    /// <summary>
    /// The number of elements in <see cref="Groups"/>.
    /// </summary>
    [FieldOffset(32)] public int GroupCount;

    /// <summary>
    /// A pointer to an array of <see cref="VkRayTracingShaderGroupCreateInfoNV"/> structs of length <see cref="GroupCount"/> describing the set of the shader stages to be included in each shader group in the pipeline.
    /// </summary>
    [FieldOffset(40)] public VkRayTracingShaderGroupCreateInfoNV* Groups;

    /// <summary>
    /// The <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#ray-recursion-depth">maximum recursion depth</a> of shaders executed by this pipeline.
    /// </summary>
    [FieldOffset(48)] public int MaxRecursionDepth;

    /// <summary>
    /// The description of binding locations used by both the pipeline and descriptor sets used with the pipeline.
    /// </summary>
    [FieldOffset(56)] public VkPipelineLayout Layout;

    /// <summary>
    /// A pipeline to use as the basis for the creation of a new pipeline.
    /// </summary>
    [FieldOffset(64)] public VkPipeline BasePipelineHandle;

    /// <summary>
    /// An index into the array of create infos passed at pipeline creation, naming a pipeline from which to derive.
    /// </summary>
    [FieldOffset(72)] public int BasePipelineIndex;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkRayTracingPipelineCreateInfoNV"/> struct with required default values.
    /// </summary>
    public VkRayTracingPipelineCreateInfoNV()
    {
        // Only this constructor writes the readonly tag, so a zeroed instance has a zero sType.
        // Groups uses the NV shader group type rather than the KHR one. Stages must point to
        // StageCount entries and Groups to GroupCount entries. BasePipelineIndex starts at zero,
        // which names the first entry, so it needs setting when the pipeline is not derived. The
        // last int at offset 72 is padded out to 80 bytes.
        sType = VkStructureType.RayTracingPipelineCreateInfoNV;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkRayTracingPipelineCreateInfoKHR.html">VkRayTracingPipelineCreateInfoKHR</see> - 
/// Structure specifying parameters of a newly created ray tracing pipeline
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.RayTracingPipelineCreateInfoKHR"/></li>
/// <li><see cref="Flags"/> <b>must</b> be a valid combination of <see cref="VkPipelineCreateFlags"/> values</li>
/// <li><see cref="Stages"/> <b>must</b> be a valid pointer to an array of <see cref="StageCount"/> valid <see cref="VkPipelineShaderStageCreateInfo"/> structures</li>
/// <li><see cref="Groups"/> <b>must</b> be a valid pointer to an array of <see cref="GroupCount"/> <see cref="VkRayTracingShaderGroupCreateInfoKHR"/> structures</li>
/// <li><see cref="Layout"/> <b>must</b> be a valid <see cref="VkPipelineLayout"/> handle</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 104)]
public unsafe struct VkRayTracingPipelineCreateInfoKHR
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
    /// A pointer to an array of <see cref="VkRayTracingShaderGroupCreateInfoKHR"/> structs of length <see cref="GroupCount"/> describing the set of the shader stages to be included in each shader group in the pipeline.
    /// </summary>
    [FieldOffset(40)] public VkRayTracingShaderGroupCreateInfoKHR* Groups;

    /// <summary>
    /// The <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#ray-recursion-depth">maximum recursion depth</a> of shaders executed by this pipeline.
    /// </summary>
    [FieldOffset(48)] public int MaxPipelineRayRecursionDepth;

    /// <summary>
    /// Pointer to a <see cref="VkPipelineLibraryCreateInfoKHR"/> structure.
    /// </summary>
    [FieldOffset(56)] public VkPipelineLibraryCreateInfoKHR* LibraryInfo;

    /// <summary>
    /// Pointer to <see cref="VkRayTracingPipelineInterfaceCreateInfoKHR"/> structure containing additional pipeline interface information.
    /// </summary>
    [FieldOffset(64)] public VkRayTracingPipelineInterfaceCreateInfoKHR* LibraryInterface;

    /// <summary>
    /// Pointer to <see cref="VkPipelineDynamicStateCreateInfo"/> structure, which includes dynamic state information.
    /// </summary>
    [FieldOffset(72)] public VkPipelineDynamicStateCreateInfo* DynamicState;

    /// <summary>
    /// The description of binding locations used by both the pipeline and descriptor sets used with the pipeline.
    /// </summary>
    [FieldOffset(80)] public VkPipelineLayout Layout;

    /// <summary>
    /// A pipeline to use as the basis for the creation of a new pipeline.
    /// </summary>
    [FieldOffset(88)] public VkPipeline BasePipelineHandle;

    /// <summary>
    /// An index into the array of create infos passed at pipeline creation, naming a pipeline from which to derive.
    /// </summary>
    [FieldOffset(96)] public int BasePipelineIndex;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkRayTracingPipelineCreateInfoKHR"/> struct with required default values.
    /// </summary>
    public VkRayTracingPipelineCreateInfoKHR()
    {
        // sType is readonly and set only by this constructor, so default(...) leaves it zero.
        // Stages must point to StageCount entries and Groups to GroupCount entries. LibraryInfo,
        // LibraryInterface and DynamicState are optional pointers that start as null.
        // BasePipelineIndex starts at zero, which is itself a valid index, so callers that do not
        // derive from another pipeline should set it explicitly. Every pointer and handle sits on
        // an 8-byte boundary, which gives the 104-byte size.
        sType = VkStructureType.RayTracingPipelineCreateInfoKHR;
    }
}

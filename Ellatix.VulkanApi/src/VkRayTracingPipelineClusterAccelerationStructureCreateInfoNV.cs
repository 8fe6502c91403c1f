using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkRayTracingPipelineClusterAccelerationStructureCreateInfoNV.html">VkRayTracingPipelineClusterAccelerationStructureCreateInfoNV</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.RayTracingPipelineClusterAccelerationStructureCreateInfoNV"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkRayTracingPipelineClusterAccelerationStructureCreateInfoNV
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
    /// Whether cluster acceleration structure ray tracing is enabled for the pipeline.
    /// </summary>
    [FieldOffset(16)] public Bool32 AllowClusterAccelerationStructure;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkRayTracingPipelineClusterAccelerationStructureCreateInfoNV"/> struct with required default values.
    /// </summary>
    public VkRayTracingPipelineClusterAccelerationStructureCreateInfoNV()
    {
        // The tag is set only here because sType is readonly; default(...) leaves it zero.
        // AllowClusterAccelerationStructure starts at zero, which is false.
        sType = VkStructureType.RayTracingPipelineClusterAccelerationStructureCreateInfoNV;
    }
}

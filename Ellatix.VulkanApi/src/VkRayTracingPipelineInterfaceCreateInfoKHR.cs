using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkRayTracingPipelineInterfaceCreateInfoKHR.html">VkRayTracingPipelineInterfaceCreateInfoKHR</see> - 
/// Structure specifying parameters of a newly created ray tracing pipeline
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.RayTracingPipelineInterfaceCreateInfoKHR"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkRayTracingPipelineInterfaceCreateInfoKHR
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
    /// The maximum payload size, in bytes, used for any shader traced with OpTraceRayKHR.
    /// </summary>
    [FieldOffset(16)] public int MaxPipelineRayPayloadSize;

    /// <summary>
    /// The maximum attribute size, in bytes, used for any shader traced with OpTraceRayKHR.
    /// </summary>
    [FieldOffset(20)] public int MaxPipelineRayHitAttributeSize;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkRayTracingPipelineInterfaceCreateInfoKHR"/> struct with required default values.
    /// </summary>
    public VkRayTracingPipelineInterfaceCreateInfoKHR()
    {
        // sType is readonly and set only here; default(...) skips it. Both sizes are byte counts
        // that start at zero, stored as signed ints and read as unsigned values, and they occupy
        // offsets 16 and 20 to fill the 24 bytes.
        sType = VkStructureType.RayTracingPipelineInterfaceCreateInfoKHR;
    }
}

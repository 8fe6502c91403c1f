using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueryPoolPerformanceQueryCreateInfoINTEL.html">VkQueryPoolPerformanceQueryCreateInfoINTEL</see> - 
/// Structure specifying creation parameters of a performance query pool
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueryPoolPerformanceQueryCreateInfoINTEL"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueryPoolPerformanceQueryCreateInfoINTEL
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
    /// The sampling mode the query pool will use for performance counters.
    /// </summary>
    [FieldOffset(16)] public VkQueryPoolSamplingModeINTEL PerformanceCountersSampling;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueryPoolPerformanceQueryCreateInfoINTEL"/> struct with required default values.
    /// </summary>
    public VkQueryPoolPerformanceQueryCreateInfoINTEL()
    {
        // The sampling mode is set explicitly to ManualINTEL instead of being left at the zero
        // default. This keeps a newly constructed value well defined even when the caller never
        // sets the mode.
        PerformanceCountersSampling = VkQueryPoolSamplingModeINTEL.ManualINTEL;
        // sType is readonly, so it can only be stamped here; default(...) skips both this
        // assignment and the sampling-mode default above it.
        sType = VkStructureType.QueryPoolPerformanceQueryCreateInfoINTEL;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueryPoolCreateInfo.html">VkQueryPoolCreateInfo</see> - 
/// Structure specifying parameters of a newly created query pool
/// </summary>
/// <remarks>
/// <h3>Valid Usage</h3>
/// <ul>
/// <li><see cref="QueryCount"/> must be greater than 0</li>
/// <li>If <see cref="QueryType"/> is <see cref="VkQueryType.PipelineStatistics"/>, <see cref="PipelineStatistics"/> must be a valid combination of flags</li>
/// </ul>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueryPoolCreateInfo"/></li>
/// <li><see cref="QueryType"/> <b>must</b> be a valid <see cref="VkQueryType"/> value</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkQueryPoolCreateInfo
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
    /// A bitmask indicating options for query pool creation.
    /// </summary>
    [FieldOffset(16)] public VkQueryPoolCreateFlags Flags;

    /// <summary>
    /// The type of queries which will be managed by the pool.
    /// </summary>
    [FieldOffset(20)] public VkQueryType QueryType;

    /// <summary>
    /// The total number of queries managed by the pool.
    /// </summary>
    [FieldOffset(24)] public int QueryCount;

    /// <summary>
    /// For <see cref="VkQueryType.PipelineStatistics"/> queries, indicates the counter types.
    /// </summary>
    [FieldOffset(28)] public VkQueryPipelineStatisticFlags PipelineStatistics;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueryPoolCreateInfo"/> struct with required default values.
    /// </summary>
    public VkQueryPoolCreateInfo()
    {
        // sType is readonly and stamped only here, so default(...) leaves it zero. The other
        // fields start at zero, and a zero QueryCount is invalid, so callers must set it to a
        // positive value. PipelineStatistics is read only when QueryType is PipelineStatistics,
        // and Flags sits at offset 16 ahead of QueryType at offset 20.
        sType = VkStructureType.QueryPoolCreateInfo;
    }
}

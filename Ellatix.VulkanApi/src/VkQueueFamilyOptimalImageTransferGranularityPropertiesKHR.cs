using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyOptimalImageTransferGranularityPropertiesKHR.html">VkQueueFamilyOptimalImageTransferGranularityPropertiesKHR</see> - 
/// Structure returning whether optimal image transfer granularity is supported for a queue family
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyOptimalImageTransferGranularityPropertiesKHR"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkQueueFamilyOptimalImageTransferGranularityPropertiesKHR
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
    /// The optimal transfer image granularity.
    /// </summary>
    [FieldOffset(16)] public VkExtent3D OptimalImageTransferGranularity;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyOptimalImageTransferGranularityPropertiesKHR"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyOptimalImageTransferGranularityPropertiesKHR()
    {
        // sType is readonly and set only here, so default(...) leaves it zero. The granularity
        // extent starts at zero and is written by the query.
        sType = VkStructureType.QueueFamilyOptimalImageTransferGranularityPropertiesKHR;
    }
}

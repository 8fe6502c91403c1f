using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueryPoolVideoEncodePerPartitionFeedbackCreateInfoKHR.html">VkQueryPoolVideoEncodePerPartitionFeedbackCreateInfoKHR</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage</h3>
/// <ul>
/// <li>If <see cref="VkQueryPoolCreateInfo.QueryType"/> is not <see cref="VkQueryType.VideoEncodeFeedback"/>, then chained structure <b>must</b> not be used</li>
/// <li><see cref="PerPartitionEncodeFeedbackFlags"/> <b>must</b> not have bits set that are not in the <c>perPartitionEncodeFeedbackFlags</c> member of
/// the <see cref="VkVideoEncodeCapabilitiesKHR"/> structure returned by a call to <see cref="VkApi.vkGetPhysicalDeviceVideoCapabilitiesKHR"/>
/// with a <see cref="VkVideoProfileInfoKHR.VideoCodecOperation"/> value specified by <see cref="VkVideoProfileInfoKHR"/> used to create a query pool</li>
/// <li>If <see cref="PerPartitionEncodeFeedbackFlags"/> is not <c>0</c>, then <see cref="MaxPerPartitionFeedbackEntries"/> <b>must</b> be
/// greater than <c>0</c> and less than or equal to the <c>maxEncodePartitionLayers</c> value of the
/// <see cref="VkVideoEncodeCapabilitiesKHR"/> structure returned for the same video profile</li>
/// </ul>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueryPoolVideoEncodePerPartitionFeedbackCreateInfoKHR"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueryPoolVideoEncodePerPartitionFeedbackCreateInfoKHR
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
    /// The maximum number of per-partition feedback entries the query layout needs to reserve per query slot.
    /// </summary>
    [FieldOffset(16)] public int MaxPerPartitionFeedbackEntries;

    /// <summary>
    /// The per-partition encode feedback flags the pool will query.
    /// </summary>
    [FieldOffset(20)] public VkVideoEncodePerPartitionFeedbackFlagsKHR PerPartitionEncodeFeedbackFlags;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueryPoolVideoEncodePerPartitionFeedbackCreateInfoKHR"/> struct with required default values.
    /// </summary>
    public VkQueryPoolVideoEncodePerPartitionFeedbackCreateInfoKHR()
    {
        // sType is readonly and set only by this constructor, so default(...) leaves it zero. This
        // struct may only be chained to a VideoEncodeFeedback pool. If
        // PerPartitionEncodeFeedbackFlags is non-zero, MaxPerPartitionFeedbackEntries must be
        // between 1 and maxEncodePartitionLayers. For example, flags that are set with a count
        // still at zero is invalid, while a count of 4 is valid when the limit is 8.
        sType = VkStructureType.QueryPoolVideoEncodePerPartitionFeedbackCreateInfoKHR;
    }
}

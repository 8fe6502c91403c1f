using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyProperties.html">VkQueueFamilyProperties</see> - 
/// Structure providing information about a queue family
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="QueueFlags"/> <b>must</b> be a valid combination of <see cref="VkQueueFlags"/> values</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueueFamilyProperties
{
    /// <summary>
    /// Bitmask of <see cref="VkQueueFlags"/> indicating capabilities of the queues in this queue family.
    /// </summary>
    [FieldOffset(0)] public VkQueueFlags QueueFlags;

    /// <summary>
    /// The unsigned integer count of queues in this queue family.
    /// </summary>
    [FieldOffset(4)] public int QueueCount;

    /// <summary>
    /// The unsigned integer count of meaningful bits in the timestamps written via <see cref="VkApi.vkCmdWriteTimestamp"/>.
    /// </summary>
    [FieldOffset(8)] public int TimestampValidBits;

    /// <summary>
    /// The minimum granularity supported for image transfer operations on the queues in this queue family.
    /// </summary>
    [FieldOffset(12)] public VkExtent3D MinImageTransferGranularity;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyProperties"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyProperties()
    {
    }
}

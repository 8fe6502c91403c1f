using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueryPoolPerformanceCreateInfoKHR.html">VkQueryPoolPerformanceCreateInfoKHR</see> - 
/// Structure specifying creation parameters of a performance query pool
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueryPoolPerformanceCreateInfoKHR"/></li>
/// <li><see cref="QueueFamilyIndex"/> <b>must</b> be a queue family index supported by the device, as returned by 
/// <see cref="VkApi.vkGetPhysicalDeviceQueueFamilyProperties"/></li>
/// <li><see cref="CounterIndices"/> <b>must</b> be a valid pointer to an array of <see cref="CounterIndexCount"/> uint32_t values</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkQueryPoolPerformanceCreateInfoKHR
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
    /// The index of the queue family the pool will be create for.
    /// </summary>
    [FieldOffset(16)] public int QueueFamilyIndex;

    /// <summary>
    /// The number of performance counter indices.
    /// </summary>
    [FieldOffset(20)] public int CounterIndexCount;

    /// <summary>
    /// A pointer to an array of indices into the performance query counters.
    /// </summary>
    [FieldOffset(24)] public int* CounterIndices;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueryPoolPerformanceCreateInfoKHR"/> struct with required default values.
    /// </summary>
    public VkQueryPoolPerformanceCreateInfoKHR()
    {
        // Only this constructor writes the readonly sType, so default(...) yields a zero tag.
        // CounterIndices must point to CounterIndexCount ints, and each index is read as unsigned.
        // QueueFamilyIndex must name a family that vkGetPhysicalDeviceQueueFamilyProperties
        // reports, and the struct does not own the index array.
        sType = VkStructureType.QueryPoolPerformanceCreateInfoKHR;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyGlobalPriorityProperties.html">VkQueueFamilyGlobalPriorityProperties</see> - 
/// Structure describing global queue priorities supported by a queue family
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyGlobalPriorityProperties"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct VkQueueFamilyGlobalPriorityProperties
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
    /// The number of priorities supported with this queue family.
    /// </summary>
    [FieldOffset(16)] public int PriorityCount;

    /// <summary>
    /// An array of <see cref="VK_MAX_GLOBAL_PRIORITY_SIZE"/> <see cref="VkQueueGlobalPriority"/> values indicating which queue priorities are supported.
    /// </summary>
    [FieldOffset(20)] public VkQueueGlobalPriority_16 Priorities;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyGlobalPriorityProperties"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyGlobalPriorityProperties()
    {
        // Only this constructor sets the readonly tag. Priorities is a 16-slot inline array
        // beginning at offset 20, and only the first PriorityCount entries are meaningful. 20 plus
        // 16 slots of 4 bytes is 84, which is padded to 88.
        sType = VkStructureType.QueueFamilyGlobalPriorityProperties;
    }
}

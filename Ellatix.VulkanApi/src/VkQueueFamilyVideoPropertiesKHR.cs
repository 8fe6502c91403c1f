using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyVideoPropertiesKHR.html">VkQueueFamilyVideoPropertiesKHR</see> - 
/// Structure describing if a queue family supports video operations or not
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyVideoPropertiesKHR"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueueFamilyVideoPropertiesKHR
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
    /// Bitmask of <see cref="VkVideoCodecOperationFlagBitsKHR"/> specifying which video codec operations are supported by the queue family.
    /// </summary>
    [FieldOffset(16)] public VkVideoCodecOperationFlagsKHR VideoCodecOperations;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyVideoPropertiesKHR"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyVideoPropertiesKHR()
    {
        // The codec mask is explicitly set to None, which starts this output field cleared.
        VideoCodecOperations = VkVideoCodecOperationFlagsKHR.None;
        // sType is readonly and stamped only by this constructor, so default(...) skips both this
        // assignment and the one above it.
        sType = VkStructureType.QueueFamilyVideoPropertiesKHR;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyQueryResultStatusPropertiesKHR.html">VkQueueFamilyQueryResultStatusPropertiesKHR</see> - 
/// Structure returning information specifying whether the device and queue family support a per-query status
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyQueryResultStatusPropertiesKHR"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueueFamilyQueryResultStatusPropertiesKHR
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
    /// Indicates whether the queue family supports result not ready status codes.
    /// </summary>
    [FieldOffset(16)] public Bool32 QueryResultStatusSupport;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyQueryResultStatusPropertiesKHR"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyQueryResultStatusPropertiesKHR()
    {
        // The tag is set only here, since sType is readonly; a zeroed array passed in for output
        // keeps a zero tag. The Bool32 result starts at zero.
        sType = VkStructureType.QueueFamilyQueryResultStatusPropertiesKHR;
    }
}

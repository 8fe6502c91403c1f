using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyOwnershipTransferPropertiesKHR.html">VkQueueFamilyOwnershipTransferPropertiesKHR</see> - 
/// Structure specifying whether ownership transfers between a foreign queue family is optimal
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyOwnershipTransferPropertiesKHR"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueueFamilyOwnershipTransferPropertiesKHR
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
    /// Specifies the optimal queue families that image data can be transferred to, as described in <see cref="VkQueueFamilyProperties"/>.
    /// </summary>
    [FieldOffset(16)] public int OptimalImageTransferToQueueFamilies;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyOwnershipTransferPropertiesKHR"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyOwnershipTransferPropertiesKHR()
    {
        // The tag is stamped only here because sType is readonly.
        // OptimalImageTransferToQueueFamilies is a signed int used as a bit field, so the top bit
        // can make it appear negative.
        sType = VkStructureType.QueueFamilyOwnershipTransferPropertiesKHR;
    }
}

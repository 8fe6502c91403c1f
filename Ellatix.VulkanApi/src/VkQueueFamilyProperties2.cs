using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyProperties2.html">VkQueueFamilyProperties2</see> - 
/// Structure to query additional properties of queue families
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkQueueFamilyProperties2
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
    /// A structure that is populated to describe the properties of the queue family.
    /// </summary>
    [FieldOffset(16)] public VkQueueFamilyProperties QueueFamilyProperties;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyProperties2"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyProperties2()
    {
        // sType is readonly and only this constructor sets it, so default(...) gives a zero tag.
        // The nested 24-byte VkQueueFamilyProperties begins at offset 16, which brings the total
        // to 40.
        sType = VkStructureType.QueueFamilyProperties2;
    }
}

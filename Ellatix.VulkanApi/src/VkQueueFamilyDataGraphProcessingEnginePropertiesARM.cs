using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyDataGraphProcessingEnginePropertiesARM.html">VkQueueFamilyDataGraphProcessingEnginePropertiesARM</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyDataGraphProcessingEnginePropertiesARM"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueueFamilyDataGraphProcessingEnginePropertiesARM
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
    /// Semaphore handle types can be imported by others.
    /// </summary>
    [FieldOffset(16)] public VkExternalSemaphoreHandleTypeFlags ForeignSemaphoreHandleTypes;

    /// <summary>
    /// Memory handle types can be imported by others.
    /// </summary>
    [FieldOffset(20)] public VkExternalMemoryHandleTypeFlags ForeignMemoryHandleTypes;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyDataGraphProcessingEnginePropertiesARM"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyDataGraphProcessingEnginePropertiesARM()
    {
        // Only this constructor writes the readonly tag, so a zeroed instance has a zero sType.
        // Both handle-type masks start at zero and are outputs, placed at offsets 16 and 20 to
        // fill the 24 bytes.
        sType = VkStructureType.QueueFamilyDataGraphProcessingEnginePropertiesARM;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyCheckpointPropertiesNV.html">VkQueueFamilyCheckpointPropertiesNV</see> - 
/// Structure specifying global command buffer checkpoint stage access for a queue
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyCheckpointPropertiesNV"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueueFamilyCheckpointPropertiesNV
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
    /// A <see cref="VkPipelineStageFlags"/> mask specifying a pipeline stages identifying the command buffer checkpoint execution stage performed.
    /// </summary>
    [FieldOffset(16)] public VkPipelineStageFlags CheckpointExecutionStageMask;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyCheckpointPropertiesNV"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyCheckpointPropertiesNV()
    {
        // The tag is stamped only here, because sType is readonly; default(...) leaves it zero.
        // This variant holds the 32-bit VkPipelineStageFlags at offset 16, and the struct is still
        // padded to 24 bytes.
        sType = VkStructureType.QueueFamilyCheckpointPropertiesNV;
    }
}

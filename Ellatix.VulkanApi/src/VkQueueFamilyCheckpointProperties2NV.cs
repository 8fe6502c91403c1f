using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyCheckpointProperties2NV.html">VkQueueFamilyCheckpointProperties2NV</see> - 
/// Structure specifying global command buffer checkpoint stage access for a queue
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyCheckpointProperties2NV"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueueFamilyCheckpointProperties2NV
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
    /// A <see cref="VkPipelineStageFlags2"/> mask specifying a pipeline stages identifying the command buffer checkpoint execution stage performed.
    /// </summary>
    [FieldOffset(16)] public VkPipelineStageFlags2 CheckpointExecutionStageMask;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyCheckpointProperties2NV"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyCheckpointProperties2NV()
    {
        // Only this constructor stamps the readonly sType, so a zeroed array of these passed in
        // for output has a zero tag. This variant carries the 64-bit VkPipelineStageFlags2 mask at
        // offset 16, which fills out the 24-byte size.
        sType = VkStructureType.QueueFamilyCheckpointProperties2NV;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkPushDescriptorSetInfo.html">VkPushDescriptorSetInfo</see> - 
/// Structure specifying push descriptor set and binding update
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkPushDescriptorSetInfo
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
    /// Shader stages containing the shaders that use the descriptor sets.
    /// </summary>
    [FieldOffset(16)] public VkShaderStageFlags StageFlags;

    /// <summary>
    /// The pipeline layout used to program the descriptor updates.
    /// </summary>
    [FieldOffset(24)] public VkPipelineLayout Layout;

    /// <summary>
    /// The set number of the descriptor set in the pipeline layout that will be updated.
    /// </summary>
    [FieldOffset(32)] public int Set;

    /// <summary>
    /// The number of descriptor writes.
    /// </summary>
    [FieldOffset(36)] public int DescriptorWriteCount;

    /// <summary>
    /// A pointer to an array of <see cref="VkWriteDescriptorSet"/>.
    /// </summary>
    [FieldOffset(40)] public VkWriteDescriptorSet* DescriptorWrites;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkPushDescriptorSetInfo"/> struct with required default values.
    /// </summary>
    public VkPushDescriptorSetInfo()
    {
        // sType is readonly, so this is the only place it gets set; default(...) leaves it zero.
        // DescriptorWrites must point to at least DescriptorWriteCount entries, and the pointer is
        // read only when the count is non-zero. Set is a signed int that must index a set defined
        // in Layout.
        sType = VkStructureType.PushDescriptorSetInfo;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkPushDescriptorSetWithTemplateInfo.html">VkPushDescriptorSetWithTemplateInfo</see> - 
/// Structure specifying push descriptor set with template and binding update
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.PushDescriptorSetWithTemplateInfo"/></li>
/// <li><see cref="DescriptorUpdateTemplate"/> <b>must</b> be a valid <see cref="VkDescriptorUpdateTemplate"/> handle</li>
/// <li><see cref="Layout"/> <b>must</b> be a valid <see cref="VkPipelineLayout"/> handle</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkPushDescriptorSetWithTemplateInfo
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
    /// A <see cref="VkDescriptorUpdateTemplate"/> object specifying the update template to use.
    /// </summary>
    [FieldOffset(16)] public VkDescriptorUpdateTemplate DescriptorUpdateTemplate;

    /// <summary>
    /// The pipeline layout used to program the descriptor updates.
    /// </summary>
    [FieldOffset(24)] public VkPipelineLayout Layout;

    /// <summary>
    /// The set number of the descriptor set in the pipeline layout that will be updated.
    /// </summary>
    [FieldOffset(32)] public int Set;

    /// <summary>
    /// A pointer to memory containing descriptors for the templated update.
    /// </summary>
    [FieldOffset(40)] public void* Data;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkPushDescriptorSetWithTemplateInfo"/> struct with required default values.
    /// </summary>
    public VkPushDescriptorSetWithTemplateInfo()
    {
        // Because sType is readonly, the constructor is the only writer of the tag, and
        // default(...) bypasses it. Data must be laid out the way DescriptorUpdateTemplate
        // expects, because this struct carries no size for the buffer. The template handle and
        // Layout must both be valid handles. Set is a signed int that names a set within Layout.
        sType = VkStructureType.PushDescriptorSetWithTemplateInfo;
    }
}

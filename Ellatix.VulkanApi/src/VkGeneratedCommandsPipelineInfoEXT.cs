using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying pipeline to use for processing sequences commands.</para>
/// </summary>
/// <remarks>
/// <para>The pipeline must be compatible with the pipeline used to generate the
/// <see cref="VkIndirectCommandsLayoutEXT"/>, or must be a member of the execution set stated in
/// <see cref="VkGeneratedCommandsInfoEXT.IndirectExecutionSet"/>.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkGeneratedCommandsPipelineInfoEXT
{
    /// <summary>
    /// Tag, chain pointer and one 8-byte handle give the declared 24 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Per the remarks, this pipeline must match the commands layout or belong to the chosen
    /// execution set.
    /// </summary>
    [FieldOffset(16)] public VkPipeline Pipeline;

    public VkGeneratedCommandsPipelineInfoEXT()
    {
        sType = VkStructureType.GeneratedCommandsPipelineInfoEXT;
    }
}

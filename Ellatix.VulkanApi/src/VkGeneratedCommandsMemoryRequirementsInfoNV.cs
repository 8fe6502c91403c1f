using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying input for generated commands memory requirements query.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkGeneratedCommandsMemoryRequirementsInfoNV
{
    /// <summary>
    /// The single count at 40 ends at 44; the size of 48 pads the record back to 8-byte alignment.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// The bind point is 4 bytes but the pipeline handle starts at 24 so it stays 8-byte aligned.
    /// </summary>
    [FieldOffset(16)] public VkPipelineBindPoint PipelineBindPoint;
    [FieldOffset(24)] public VkPipeline Pipeline;
    [FieldOffset(32)] public VkIndirectCommandsLayoutNV IndirectCommandsLayout;
    [FieldOffset(40)] public int MaxSequencesCount;

    public VkGeneratedCommandsMemoryRequirementsInfoNV()
    {
        sType = VkStructureType.GeneratedCommandsMemoryRequirementsInfoNV;
    }
}

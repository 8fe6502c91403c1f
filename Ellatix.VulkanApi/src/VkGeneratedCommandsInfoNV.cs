using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying the parameters of the generated command.</para>
/// </summary>
/// <remarks>
/// <para>The application may reuse the preprocess buffer to execute different commands,
/// as long as the state of the bound pipelines, shaders and layout remains
/// compatible with the data in the preprocess buffer, as defined in <a
/// href="https://docs.vulkan.org/spec/latest/chapters/fundamentals.html#fundamentals-compatibility">compatibility
/// for generated commands</a>.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 120)]
public unsafe struct VkGeneratedCommandsInfoNV
{
    /// <summary>
    /// The layout puts buffer and offset pairs from 64 to 120, so the declared size of 120 has no
    /// trailing padding.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkPipelineBindPoint PipelineBindPoint;
    [FieldOffset(24)] public VkPipeline Pipeline;
    [FieldOffset(32)] public VkIndirectCommandsLayoutNV IndirectCommandsLayout;
    /// <summary>
    /// StreamCount gives the number of entries Streams points to; the gap from 44 to 48 keeps that
    /// pointer 8-byte aligned.
    /// </summary>
    [FieldOffset(40)] public int StreamCount;
    [FieldOffset(48)] public VkIndirectCommandsStreamNV* Streams;
    /// <summary>
    /// The count at 56 is padded to 64 so PreprocessBuffer keeps 8-byte alignment.
    /// </summary>
    [FieldOffset(56)] public int SequencesCount;
    [FieldOffset(64)] public VkBuffer PreprocessBuffer;
    [FieldOffset(72)] public ByteSize64 PreprocessOffset;
    [FieldOffset(80)] public ByteSize64 PreprocessSize;
    [FieldOffset(88)] public VkBuffer SequencesCountBuffer;
    [FieldOffset(96)] public ByteSize64 SequencesCountOffset;
    [FieldOffset(104)] public VkBuffer SequencesIndexBuffer;
    [FieldOffset(112)] public ByteSize64 SequencesIndexOffset;

    public VkGeneratedCommandsInfoNV()
    {
        sType = VkStructureType.GeneratedCommandsInfoNV;
    }
}

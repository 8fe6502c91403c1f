using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying the parameters of the generated command.</para>
/// </summary>
/// <remarks>
/// <para>The application may reuse the preprocess buffer to execute different commands,
/// as long as the state of the bound pipelines, shaders, execution sets and layout
/// remains compatible with the data in the preprocess buffer, as defined in <a
/// href="https://docs.vulkan.org/spec/latest/chapters/fundamentals.html#fundamentals-compatibility">compatibility
/// for generated commands</a>.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 96)]
public unsafe struct VkGeneratedCommandsInfoEXT
{
    /// <summary>
    /// Size 96 is the last field at 88 plus its 4 bytes, rounded up to the 8-byte alignment of the
    /// pointer and address fields.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkShaderStageFlags ShaderStages;
    [FieldOffset(24)] public VkIndirectExecutionSetEXT IndirectExecutionSet;
    [FieldOffset(32)] public VkIndirectCommandsLayoutEXT IndirectCommandsLayout;
    /// <summary>
    /// Address and size pairs each take 8 bytes; moving either field shifts every later offset the
    /// driver reads.
    /// </summary>
    [FieldOffset(40)] public VkDeviceAddress IndirectAddress;
    [FieldOffset(48)] public ByteSize64 IndirectAddressSize;
    [FieldOffset(56)] public VkDeviceAddress PreprocessAddress;
    [FieldOffset(64)] public ByteSize64 PreprocessSize;
    /// <summary>
    /// The 4-byte count at 72 leaves a gap up to 80 so the following address stays 8-byte aligned.
    /// </summary>
    [FieldOffset(72)] public int MaxSequenceCount;
    [FieldOffset(80)] public VkDeviceAddress SequenceCountAddress;
    /// <summary>
    /// Ends at 92; the declared size of 96 keeps arrays of this record 8-byte aligned.
    /// </summary>
    [FieldOffset(88)] public int MaxDrawCount;

    public VkGeneratedCommandsInfoEXT()
    {
        sType = VkStructureType.GeneratedCommandsInfoEXT;
    }
}

using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying input for generated commands memory requirements query.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkGeneratedCommandsMemoryRequirementsInfoEXT
{
    /// <summary>
    /// The two 4-byte counts share offsets 32 to 39, so the record ends at exactly 40 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkIndirectExecutionSetEXT IndirectExecutionSet;
    [FieldOffset(24)] public VkIndirectCommandsLayoutEXT IndirectCommandsLayout;
    [FieldOffset(32)] public int MaxSequenceCount;
    [FieldOffset(36)] public int MaxDrawCount;

    public VkGeneratedCommandsMemoryRequirementsInfoEXT()
    {
        sType = VkStructureType.GeneratedCommandsMemoryRequirementsInfoEXT;
    }
}

/*
 * One entry of an NV indirect command layout. TokenType decides which of its field groups apply:
 * vertex binding, push constant, state flags or index-type remapping.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public partial struct VkIndirectCommandsLayoutTokenNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkIndirectCommandsTokenTypeNV TokenType;
    [FieldOffset(20)] public int Stream;
    [FieldOffset(24)] public int Offset;
    [FieldOffset(28)] public int VertexBindingUnit;
    [FieldOffset(32)] public Bool32 VertexDynamicStride;
    /// <summary>
    /// VertexDynamicStride ends at 36, so 4 padding bytes align the pipeline layout handle to 40.
    /// </summary>
    [FieldOffset(40)] public VkPipelineLayout PushconstantPipelineLayout;
    [FieldOffset(48)] public VkShaderStageFlags PushconstantShaderStageFlags;
    [FieldOffset(52)] public int PushconstantOffset;
    [FieldOffset(56)] public int PushconstantSize;
    [FieldOffset(60)] public VkIndirectStateFlagsNV IndirectStateFlags;
    /// <summary>
    /// IndexTypes and IndexTypeValues are parallel arrays of IndexTypeCount entries. The value at
    /// position i in the stream maps to the index type at position i.
    /// </summary>
    [FieldOffset(64)] public int IndexTypeCount;
    [FieldOffset(72)] public unsafe VkIndexType* IndexTypes;
    /// <summary>
    /// The last pointer ends at 88, which is exactly the declared size.
    /// </summary>
    [FieldOffset(80)] public unsafe int* IndexTypeValues;

    public VkIndirectCommandsLayoutTokenNV()
    {
        sType = VkStructureType.IndirectCommandsLayoutTokenNV;
    }
}

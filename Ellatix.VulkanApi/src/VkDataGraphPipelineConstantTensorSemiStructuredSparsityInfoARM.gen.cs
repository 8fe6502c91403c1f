namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph pipeline constant semi-structured sparsity tensor information
/// </summary>
/// <remarks>
///     <para>
///         <b>Valid Usage (Implicit)</b>
///         <ul>
///             <li>
///                 <para>
///                     The <c>VkStructureType</c> value of each struct in the <c>pNext</c> chain <b>must</b> be unique.
///                 </para>
///             </li>
///         </ul>
///     </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkDataGraphPipelineConstantTensorSemiStructuredSparsityInfoARM
{
    /// <summary>
    /// <a href="VkStructureType.html">VkStructureType</a> value identifying this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <b>NULL</b> or a pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void /*opt*/* Next;

    /// <summary>
    /// The rank of the tensor.
    /// </summary>
    [FieldOffset(16)] public int Dimension;

    /// <summary>
    /// The number of zeros in a block.
    /// </summary>
    [FieldOffset(20)] public int ZeroCount;

    /// <summary>
    /// The number of elements in a block.
    /// </summary>
    [FieldOffset(24)] public int GroupSize;

    /// <summary>
    /// All three counts start at zero and must be set together. Going by the field comments,
    /// ZeroCount of a block is at most GroupSize; for example 2 zeros in a group of 4 leaves 2
    /// stored values per block.
    /// </summary>
    public unsafe VkDataGraphPipelineConstantTensorSemiStructuredSparsityInfoARM()
    {
        Next = default;
        Dimension = 0;
        ZeroCount = 0;
        GroupSize = 0;
        sType = VkStructureType.DataGraphPipelineConstantTensorSemiStructuredSparsityInfoARM;
    }
}

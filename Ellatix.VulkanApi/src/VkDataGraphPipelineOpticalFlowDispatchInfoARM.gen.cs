namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure specifying how the optical flow graph dispatch is processed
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
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkDataGraphPipelineOpticalFlowDispatchInfoARM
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
    /// Execution flags.
    /// </summary>
    [FieldOffset(16)] public VkDataGraphOpticalFlowExecuteFlagsARM Flags;

    /// <summary>
    /// Hint for the mean L1 norm.
    /// </summary>
    [FieldOffset(20)] public int MeanFlowL1NormHint;

    /// <summary>
    /// MeanFlowL1NormHint is a hint and zero is its default. Flags is a four-byte value at 16, and
    /// the hint follows at 20, filling the 24-byte size exactly.
    /// </summary>
    public unsafe VkDataGraphPipelineOpticalFlowDispatchInfoARM()
    {
        Next = default;
        Flags = VkDataGraphOpticalFlowExecuteFlagsARM.None;
        MeanFlowL1NormHint = 0;
        sType = VkStructureType.DataGraphPipelineOpticalFlowDispatchInfoARM;
    }
}

namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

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
public struct VkDataGraphPipelineInfoARM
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
    /// DataGraphPipeline is a pipeline handle, and its default value is the null handle. It must
    /// name a data graph pipeline before a query that reads this structure.
    /// </summary>
    [FieldOffset(16)] public /*extern*/ VkPipeline DataGraphPipeline;

    public unsafe VkDataGraphPipelineInfoARM()
    {
        Next = default;
        DataGraphPipeline = default;
        sType = VkStructureType.DataGraphPipelineInfoARM;
    }
}

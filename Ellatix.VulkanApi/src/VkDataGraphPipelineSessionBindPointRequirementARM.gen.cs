namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph pipeline session bind point memory requirements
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
public struct VkDataGraphPipelineSessionBindPointRequirementARM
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
    /// The target <c>VkDataGraphPipelineSessionBindPointARM</c>.
    /// </summary>
    [FieldOffset(16)] public VkDataGraphPipelineSessionBindPointARM BindPoint;

    /// <summary>
    /// The object type to bind to the target bind point.
    /// </summary>
    [FieldOffset(20)] public VkDataGraphPipelineSessionBindPointTypeARM BindPointType;

    /// <summary>
    /// The number of bind point object instances.
    /// </summary>
    [FieldOffset(24)] public int NumObjects;

    /// <summary>
    /// BindPoint starts at TransientARM and BindPointType at MemoryARM, and NumObjects starts at
    /// zero. When the implementation writes results into this structure, it overwrites these
    /// defaults.
    /// </summary>
    public unsafe VkDataGraphPipelineSessionBindPointRequirementARM()
    {
        Next = default;
        BindPoint = VkDataGraphPipelineSessionBindPointARM.TransientARM;
        BindPointType = VkDataGraphPipelineSessionBindPointTypeARM.MemoryARM;
        // NumObjects is the count of bind point objects, and ObjectIndex in the
        // memory-requirements info structure is expected to be lower than this count.
        NumObjects = 0;
        sType = VkStructureType.DataGraphPipelineSessionBindPointRequirementARM;
    }
}

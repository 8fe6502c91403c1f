namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph pipeline session memory requirements structure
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
public struct VkDataGraphPipelineSessionMemoryRequirementsInfoARM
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
    /// specifies the <code>VkDataGraphPipelineSessionARM</code> to retrieve the memory requirements for.
    /// </summary>
    [FieldOffset(16)] public /*extern*/ VkDataGraphPipelineSessionARM Session;

    /// <summary>
    /// specifies the target bind point.
    /// </summary>
    [FieldOffset(24)] public VkDataGraphPipelineSessionBindPointARM BindPoint;

    /// <summary>
    /// specifies the target object index (if there are multiple bind point objects).
    /// </summary>
    [FieldOffset(28)] public int ObjectIndex;

    /// <summary>
    /// ObjectIndex picks one object when a bind point has several, and the default of zero selects
    /// the first. BindPoint defaults to TransientARM.
    /// </summary>
    public unsafe VkDataGraphPipelineSessionMemoryRequirementsInfoARM()
    {
        Next = default;
        Session = default;
        BindPoint = VkDataGraphPipelineSessionBindPointARM.TransientARM;
        ObjectIndex = 0;
        sType = VkStructureType.DataGraphPipelineSessionMemoryRequirementsInfoARM;
    }
}

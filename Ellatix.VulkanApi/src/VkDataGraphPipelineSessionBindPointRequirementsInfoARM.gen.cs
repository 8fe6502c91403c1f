namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph pipeline session bind point requirements structure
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
public struct VkDataGraphPipelineSessionBindPointRequirementsInfoARM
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
    /// Session is a handle that defaults to null, and it must name a created session before
    /// requirements are queried through this structure.
    /// </summary>
    public unsafe VkDataGraphPipelineSessionBindPointRequirementsInfoARM()
    {
        Next = default;
        Session = default;
        sType = VkStructureType.DataGraphPipelineSessionBindPointRequirementsInfoARM;
    }
}

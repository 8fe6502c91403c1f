namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph session creation info structure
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
public struct VkDataGraphPipelineSessionCreateInfoARM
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
    /// Flags is a 64-bit flags value here, taking the 8 bytes from offset 16, and the pipeline
    /// handle follows at 24.
    /// </summary>
    [FieldOffset(16)] public VkDataGraphPipelineSessionCreateFlagsARM Flags;

    /// <summary>
    /// specifies the <code>VkPipeline</code> handle that will use the new session.
    /// </summary>
    [FieldOffset(24)] public /*extern*/ VkPipeline DataGraphPipeline;

    /// <summary>
    /// DataGraphPipeline defaults to the null handle, so a session cannot be created from this
    /// structure until a pipeline handle is assigned.
    /// </summary>
    public unsafe VkDataGraphPipelineSessionCreateInfoARM()
    {
        Next = default;
        Flags = VkDataGraphPipelineSessionCreateFlagsARM.None;
        DataGraphPipeline = default;
        sType = VkStructureType.DataGraphPipelineSessionCreateInfoARM;
    }
}

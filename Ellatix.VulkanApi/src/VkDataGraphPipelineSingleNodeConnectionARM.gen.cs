namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Specify single node connectivity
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
public struct VkDataGraphPipelineSingleNodeConnectionARM
{
    /// <summary>
    /// <a href="VkStructureType.html">VkStructureType</a> value identifying this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <b>NULL</b> or a pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void /*opt*/* Next;

    [FieldOffset(16)] public int Set;

    [FieldOffset(20)] public int Binding;

    [FieldOffset(24)] public VkDataGraphPipelineNodeConnectionTypeARM Connection;

    /// <summary>
    /// Connection is set with default rather than a named enum member, so its initial value is
    /// whatever the enum's zero value is. Set and Binding both start at zero.
    /// </summary>
    public unsafe VkDataGraphPipelineSingleNodeConnectionARM()
    {
        Next = default;
        Set = 0;
        Binding = 0;
        Connection = default;
        sType = VkStructureType.DataGraphPipelineSingleNodeConnectionARM;
    }
}

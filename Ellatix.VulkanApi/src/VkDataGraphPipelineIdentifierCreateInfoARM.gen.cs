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
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkDataGraphPipelineIdentifierCreateInfoARM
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
    /// IdentifierSize is the number of bytes readable from Identifier. Going by the shown types, a
    /// size of zero goes with a null identifier, as the defaults leave them.
    /// </summary>
    [FieldOffset(16)] public int IdentifierSize;

    /// <summary>
    /// The four-byte size at 16 is followed by padding, so this optional pointer sits 8-byte
    /// aligned at 24.
    /// </summary>
    [FieldOffset(24)] public unsafe /*optional*/ byte* Identifier;

    public unsafe VkDataGraphPipelineIdentifierCreateInfoARM()
    {
        Next = default;
        IdentifierSize = 0;
        Identifier = default;
        sType = VkStructureType.DataGraphPipelineIdentifierCreateInfoARM;
    }
}
